/*
 * Edits display settings for a grid shown by a mainform window and saves them to an INI file under
 * the application's ini folder. On load the form fills a DataSet from an OLE DB query, lists the
 * result's columns in a drop-down, and reads table-wide colours, fonts, refresh interval and
 * toggles from the section named after the table plus "main". Choosing a column loads its caption,
 * width, order, visibility, short-time flag and alignment from the section named table + "." +
 * column. Each edit writes its key at once and then calls back into the mainform held in myform to
 * redraw or reload the grid.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Management;
using System.Data;
namespace norneto
{
	public class setform : System.Windows.Forms.Form
	{
		public setform()
		{
			InitializeComponent();
			// Field initializers run before this body, so path already holds the startup directory
			// and the file opened is <startup>\ini\xspSet.ini.
			ini=new Ini(path+"\\ini\\xspSet.ini");
		}
		
		/// <summary>
		/// Supplies the table name, query, connection string and owning window; call it before the
		/// form is shown so setform_Load sees them. Every change handler casts myform to mainform,
		/// so it must be a mainform instance.
		/// </summary>
		public void set(string xxSJB,string sql,string connString,System.Windows.Forms.Form myform)
		{
			this.myform=myform;
			this.xxSJB=xxSJB;
			this.sql=sql;
			this.connString=connString;
		}
		
		
		/// <summary>
		/// Used as the DataTable name and as the prefix of every INI section; these defaults apply
		/// when set is never called.
		/// </summary>
		string xxSJB="叫班计划表";
		string sql="Select * FROM 叫班计划表";
		string connString="Provider=Microsoft.Jet.OLEDB.4.0; Data Source=data/maindb.mdb";
		string path=System.Windows.Forms.Application.StartupPath ;
		
		/// <summary>
		/// Passed to mainform.reSetdataV2 by each column handler. It is false while
		/// comboBox1_SelectedIndexChanged fills the column controls, whose own change events then
		/// fire, and true once Load has finished and between column switches.
		/// </summary>
		bool b刷新数据;
		Ini ini;
		System.Windows.Forms.Form myform;
		
		System.Windows.Forms.ColorDialog cDlg;
		/// <summary>
		/// Both arrays are indexed like comboBox1.Items and sized to the column count by
		/// reSetdataV2; isDateTime gates the short-time checkbox and colShow picks each drop-down
		/// entry's text colour.
		/// </summary>
		bool[] isDateTime;
		bool[] colShow;
			
		
		
		private void setform_Load(object sender, System.EventArgs e)
		{
			cDlg=new System.Windows.Forms.ColorDialog();
			cDlg.AllowFullOpen = true;
			cDlg.AnyColor = true;
			cDlg.SolidColorOnly = false;
			cDlg.CustomColors=new int[]{16777215,0,255,65280,16711680,2423792,13782358,16517666,8821610};
			this.Text=" 参数设置 ["+xxSJB+"]";
			// Runs before the INI reads below; it selects the first column, which fires
			// comboBox1_SelectedIndexChanged and fills the column tab.
			reSetdataV2();
			
			string s="";
		
			// Colours are stored as the decimal ToArgb value, so Color.Blue round-trips as
			// -16776961. A blank entry falls back to blue for backgrounds or black for text; a
			// non-numeric entry makes Convert.ToInt32 throw.
			s=ini.IniReadValue(xxSJB+"main","表题BackColor");
			if(s.Trim().Length<1){BtnBackColor题.BackColor=Color.Blue;}else{BtnBackColor题.BackColor=Color.FromArgb(Convert.ToInt32(s));}
			
			s=ini.IniReadValue(xxSJB+"main","表题ForeColor");
			if(s.Trim().Length<1){BtnForeColor题.BackColor=Color.Black;}else{BtnForeColor题.BackColor=Color.FromArgb(Convert.ToInt32(s));}
			
			s=ini.IniReadValue(xxSJB+"main","表体BackColor");
			if(s.Trim().Length<1){BtnBackColor.BackColor=Color.Blue;}else{BtnBackColor.BackColor=Color.FromArgb(Convert.ToInt32(s));}
			
			s=ini.IniReadValue(xxSJB+"main","表体ForeColor");
			if(s.Trim().Length<1){BtnForeColor.BackColor=Color.Black;}else{BtnForeColor.BackColor=Color.FromArgb(Convert.ToInt32(s));}
			
			
			s=ini.IniReadValue(xxSJB+"main","表头BackColor");
			if(s.Trim().Length<1){BtnBackColort.BackColor=Color.Blue;}else{BtnBackColort.BackColor=Color.FromArgb(Convert.ToInt32(s));}
			
			s=ini.IniReadValue(xxSJB+"main","表头ForeColor");
			if(s.Trim().Length<1){BtnForeColort.BackColor=Color.Black;}else{BtnForeColort.BackColor=Color.FromArgb(Convert.ToInt32(s));}
			
			
			// numericUpDown1 accepts 1 to 200, so a stored value outside that range throws.
			// Assigning Value raises ValueChanged when it differs, which writes the value back and
			// calls setGridColor.
			s=ini.IniReadValue(xxSJB+"main","time");
			if(s.Trim().Length<1){numericUpDown1.Value=1;}else{numericUpDown1.Value=Convert.ToInt32(s);}
			
			
			// Fonts are stored as Font.ToString() text such as "[Font: Name=宋体, Size=10, Units=3,
			// ...]". The loop finds the next three '=' signs and takes the text up to the
			// following comma, giving ss[0]="宋体" and ss[1]="10". Only name and size are passed to
			// the new Font.
			s=ini.IniReadValue(xxSJB+"main","表头font");
			if(s.Trim().Length>1){
				string[] ss=new string[5];
				int j=0;
				for(int i=0;i<3;i++){
					j=s.IndexOf("=",j+1);
					ss[i]=s.Substring(j+1,s.IndexOf(",",j)-j-1);
					}
				btnSizet.Font=new Font(ss[0],(float.Parse(ss[1])));
			}
			s=ini.IniReadValue(xxSJB+"main","表题font");
			if(s.Trim().Length>1){
				string[] ss=new string[5];
				int j=0;
				for(int i=0;i<3;i++){
					j=s.IndexOf("=",j+1);
					ss[i]=s.Substring(j+1,s.IndexOf(",",j)-j-1);
					}
				btnSize题.Font=new Font(ss[0],(float.Parse(ss[1])));
			}

			s=ini.IniReadValue(xxSJB+"main","表体font");
			if(s.Trim().Length>1){
				string[] ss=new string[5];
				int j=0;
				for(int i=0;i<3;i++){
					j=s.IndexOf("=",j+1);
					ss[i]=s.Substring(j+1,s.IndexOf(",",j)-j-1);
					}
				btnSize.Font=new Font(ss[0],(float.Parse(ss[1])));
			}
			
			
			// A missing toggle is written back as "t" so the INI holds an explicit value; the
			// checkbox is ticked only for exactly "t".
			s=ini.IniReadValue(xxSJB+"main","突出显示光标所在行");
			if(s.Trim().Length<1){ini.IniWriteValue(xxSJB+"main","突出显示光标所在行","t");s="t";}
			
			突出显示光标checkBox.Checked=(s=="t");
			
			s=ini.IniReadValue(xxSJB+"main","表格线");
			if(s.Trim().Length<1){ini.IniWriteValue(xxSJB+"main","表格线","t");s="t";}
			
			表格线checkBox.Checked=(s=="t");
			
			
			s=ini.IniReadValue(xxSJB+"main","对齐方式");
			if(s.Trim().Length<1){ini.IniWriteValue(xxSJB+"main","对齐方式","左对齐");s="左对齐";}
			
			// When a column is selected, comboBox1_SelectedIndexChanged has already shown that
			// column's own alignment; the table-wide value is shown only when no columns were
			// loaded.
			if(comboBox1.SelectedIndex<0) 对齐comboBox.Text=s;
			// From here on, column edits pass true to mainform.reSetdataV2.
			b刷新数据=true;
			enable状态();
		}
		/// <summary>
		/// Enables the column fields only when the selected column is shown, and the short-time box
		/// only if that column is also DateTime. The catch absorbs the exception thrown when no
		/// column is selected (index -1) or isDateTime has not been built.
		/// </summary>
		private void enable状态()
		{
			try{
			columnBT.Enabled=columnVisable.Checked;
			columnIndex.Enabled=columnVisable.Checked;
			columnWidth.Enabled=columnVisable.Checked;
			对齐comboBox.Enabled=columnVisable.Checked;
			转换为短时间checkBox1.Enabled=columnVisable.Checked && isDateTime[comboBox1.SelectedIndex];
			}catch{}
		}
		/// <summary>
		/// Fills dataSet1 with the query result under the table name, then records per column
		/// whether it is DateTime and whether its "显示" key is "t", writing "t" when missing. On
		/// failure the message is shown and the arrays may stay null or partly filled.
		/// </summary>
		private void reSetdataV2()
		{
			OleDbConnection myconn = new OleDbConnection(connString);
			try
			{
				OleDbDataAdapter myAdapter= new OleDbDataAdapter(sql, myconn);
				try{
				// On the first call the table does not exist yet and the indexer throws; the empty
				// catch lets Fill create it.
				dataSet1.Tables[xxSJB].Clear();}catch{}//先清空表
				myAdapter.Fill(dataSet1,xxSJB);
				dataSource2.DataMember=xxSJB;	
				int ics=dataSet1.Tables[xxSJB].Columns.Count;
				isDateTime=new bool[ics];
				colShow=new bool[ics];
				int i;
				string columnName="";
				for(i=0;i<ics;i++)
				{
					columnName=dataSet1.Tables[xxSJB].Columns[i].ColumnName;
					comboBox1.Items.Add(columnName);
					
					string s="";
					s=ini.IniReadValue(xxSJB+"."+columnName,"显示");
					if(s.Trim().Length<1){ini.IniWriteValue(xxSJB+"."+columnName,"显示","t");s="t";}
					colShow[i]= (s=="t");
					
					
					if(dataSet1.Tables[xxSJB].Columns[i].DataType.ToString()=="System.DateTime")
					{
						isDateTime[i]=true;
					}
					else
					{
						isDateTime[i]=false;
					}
				}
			}
			catch (System.Exception ee)
			{
				System.Windows.Forms.MessageBox.Show("请建立相关的数据表"+ee.Message,"信息提示",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			finally 
			{
				myconn.Close();
				// Selecting index 0 raises SelectedIndexChanged, which loads that column's
				// settings; with no columns nothing is selected and the column tab stays empty.
				if(comboBox1.Items.Count>0){comboBox1.Text=comboBox1.Items[0].ToString();comboBox1.SelectedIndex=0;}
			}
		}
		/// <summary>
		/// Opens the dialog on the current colour and on OK stores it as ARGB under 表体BackColor;
		/// setGridColor runs even when the dialog is cancelled.
		/// </summary>
		private void BtnBackColor_Click(object sender, System.EventArgs e)
		{
			cDlg.Color=BtnBackColor.BackColor;
			if(cDlg.ShowDialog()==System.Windows.Forms.DialogResult.OK) 
			{
				BtnBackColor.BackColor=Color.FromArgb(cDlg.Color.ToArgb());
				ini.IniWriteValue(xxSJB+"main","表体BackColor",BtnBackColor.BackColor.ToArgb().ToString());
			}
			((mainform)myform).setGridColor();
		}

		private void BtnForeColor_Click(object sender, System.EventArgs e)
		{
			cDlg.Color=BtnForeColor.BackColor;
			if(cDlg.ShowDialog()==System.Windows.Forms.DialogResult.OK) 
			{
				BtnForeColor.BackColor=Color.FromArgb(cDlg.Color.ToArgb());
				ini.IniWriteValue(xxSJB+"main","表体ForeColor",BtnForeColor.BackColor.ToArgb().ToString());
			}
			((mainform)myform).setGridColor();
		}

		private void btnSize_Click(object sender, System.EventArgs e)
		{
			fontDialog1.Font=btnSize.Font;
			if(this.fontDialog1.ShowDialog()==System.Windows.Forms.DialogResult.OK) 
			{
				btnSize.Font=fontDialog1.Font;	
				ini.IniWriteValue(xxSJB+"main","表体font",btnSize.Font.ToString());				
			}
			((mainform)myform).setGridColor();
		}

		private void BtnBackColort_Click(object sender, System.EventArgs e)
		{
			cDlg.Color=BtnBackColort.BackColor;
			if(cDlg.ShowDialog()==System.Windows.Forms.DialogResult.OK) 
			{
				BtnBackColort.BackColor=Color.FromArgb(cDlg.Color.ToArgb());
				ini.IniWriteValue(xxSJB+"main","表头BackColor",BtnBackColort.BackColor.ToArgb().ToString());

			}
			((mainform)myform).setGridColor();
		}

		/// <summary>
		/// Unlike the background handlers, this one calls setGridColor only when the dialog returns
		/// OK.
		/// </summary>
		private void BtnForeColort_Click(object sender, System.EventArgs e)
		{
			cDlg.Color=BtnForeColort.BackColor;
			if(cDlg.ShowDialog()==System.Windows.Forms.DialogResult.OK) 
			{
				BtnForeColort.BackColor=Color.FromArgb(cDlg.Color.ToArgb());
				ini.IniWriteValue(xxSJB+"main","表头ForeColor",BtnForeColort.BackColor.ToArgb().ToString());
				((mainform)myform).setGridColor();
			}
		}

		private void btnSize题_Click(object sender, System.EventArgs e)
		{
			fontDialog1.Font=btnSize题.Font;
			if(this.fontDialog1.ShowDialog()==System.Windows.Forms.DialogResult.OK) 
			{
				btnSize题.Font=fontDialog1.Font;
				ini.IniWriteValue(xxSJB+"main","表题font",btnSize题.Font.ToString());
				
			}
			((mainform)myform).setGridColor();
			// When the grid window is not docked to fill its parent, a new title font is followed
			// by re-centring the grid.
			if(((mainform)myform).Dock!=DockStyle.Fill){((mainform)myform).表格居中显示();}
		}

		private void BtnBackColor题_Click(object sender, System.EventArgs e)
		{
			cDlg.Color=BtnBackColor题.BackColor;
			if(cDlg.ShowDialog()==System.Windows.Forms.DialogResult.OK) 
			{
				BtnBackColor题.BackColor=Color.FromArgb(cDlg.Color.ToArgb());
				ini.IniWriteValue(xxSJB+"main","表题BackColor",BtnBackColor题.BackColor.ToArgb().ToString());				
			}
			((mainform)myform).setGridColor();
		}

		private void BtnForeColor题_Click(object sender, System.EventArgs e)
		{
			cDlg.Color=BtnForeColor题.BackColor;
			if(cDlg.ShowDialog()==System.Windows.Forms.DialogResult.OK) 
			{
				BtnForeColor题.BackColor=Color.FromArgb(cDlg.Color.ToArgb());
				ini.IniWriteValue(xxSJB+"main","表题ForeColor",BtnForeColor题.BackColor.ToArgb().ToString());
				((mainform)myform).setGridColor();
			}
		}

		private void btnSizet_Click(object sender, System.EventArgs e)
		{
			fontDialog1.Font=btnSizet.Font;
			if(this.fontDialog1.ShowDialog()==System.Windows.Forms.DialogResult.OK) 
			{
				btnSizet.Font=fontDialog1.Font;
				ini.IniWriteValue(xxSJB+"main","表头font",btnSizet.Font.ToString());
				((mainform)myform).setGridColor();
			}
		}

		/// <summary>
		/// Loads the chosen column's settings, writing defaults for missing keys: caption equals
		/// the column name, width 50, shown, short-time off, left aligned; 顺号 gets no default.
		/// Setting each control fires its change handler, which writes the same value back and
		/// calls mainform.reSetdataV2 with false.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string s="";
			string columnName="";
			b刷新数据=false;
			columnName=comboBox1.Text;
			
			//字段名称
			s=ini.IniReadValue(xxSJB+"."+columnName,"name");
			if(s.Trim().Length<1){ini.IniWriteValue(xxSJB+"."+columnName,"name",columnName);s=columnName;}
			columnBT.Text=s;
			
			s=ini.IniReadValue(xxSJB+"."+columnName,"宽度");
			if(s.Trim().Length<1){ini.IniWriteValue(xxSJB+"."+columnName,"宽度","50");s="50";}
			columnWidth.Text=s;
			
			s=ini.IniReadValue(xxSJB+"."+columnName,"显示");
			if(s.Trim().Length<1){ini.IniWriteValue(xxSJB+"."+columnName,"显示","t");s="t";}
			columnVisable.Checked=(s=="t");
			
			//顺号
			s=ini.IniReadValue(xxSJB+"."+columnName,"顺号");
			columnIndex.Text=s;
			
			s=ini.IniReadValue(xxSJB+"."+columnName,"转换为时间");
			if(s.Trim().Length<1){ini.IniWriteValue(xxSJB+"."+columnName,"转换为时间","f");s="f";}
			转换为短时间checkBox1.Checked=(s=="t");
			
			s=ini.IniReadValue(xxSJB+"."+columnName,"对齐方式");
			if(s.Trim().Length<1){ini.IniWriteValue(xxSJB+"."+columnName,"对齐方式","左对齐");s="左对齐";}
			
			对齐comboBox.Text=s;
			b刷新数据=true;
			
			
		}

		/// <summary>
		/// The column is identified by comboBox1.Text, which holds the column name as listed. Each
		/// keystroke saves the trimmed caption and asks the main window to reload.
		/// </summary>
		private void bt_TextChanged(object sender, System.EventArgs e)
		{
			string columnName="";
			columnName=comboBox1.Text;

			ini.IniWriteValue(xxSJB+"."+columnName,"name",columnBT.Text.Trim());
			((mainform)myform).reSetdataV2( b刷新数据);
		}

		private void index_TextChanged(object sender, System.EventArgs e)
		{
			string columnName="";
			columnName=comboBox1.Text;
			ini.IniWriteValue(xxSJB+"."+columnName,"顺号",columnIndex.Text.Trim());
			((mainform)myform).reSetdataV2(b刷新数据);	
		}

		private void width_TextChanged(object sender, System.EventArgs e)
		{
			string columnName="";
			columnName=comboBox1.Text;
			ini.IniWriteValue(xxSJB+"."+columnName,"宽度",columnWidth.Text.Trim());
			((mainform)myform).reSetdataV2( b刷新数据);
		}

		/// <summary>
		/// After saving, colShow is updated and comboBox1 redrawn so the entry turns grey or black
		/// at once, and enable状态 locks or unlocks the other column fields.
		/// </summary>
		private void visable_CheckedChanged(object sender, System.EventArgs e)
		{
			string columnName="";
			columnName=comboBox1.Text;
			if(columnVisable.Checked)
			{
				ini.IniWriteValue(xxSJB+"."+columnName,"显示","t");
			}
			else
			{
				ini.IniWriteValue(xxSJB+"."+columnName,"显示","f");
			}
			((mainform)myform).reSetdataV2(b刷新数据);
			enable状态();
			if(comboBox1.SelectedIndex>=0) colShow[comboBox1.SelectedIndex]=columnVisable.Checked;
			comboBox1.Refresh();
		}

		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			// Stores the interval next to the label marked in seconds; setGridColor applies it to
			// the main window.
			ini.IniWriteValue(xxSJB+"main","time",numericUpDown1.Value.ToString());			
			((mainform)myform).setGridColor();
		}

		/// <summary>
		/// Stored as "t" or "f", matching the test used when the form loads.
		/// </summary>
		private void 突出显示光标checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(突出显示光标checkBox.Checked){ini.IniWriteValue(xxSJB+"main","突出显示光标所在行","t");}
			else{ini.IniWriteValue(xxSJB+"main","突出显示光标所在行","f");}
			((mainform)myform).setGridColor();
		}

		private void 表格线checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(表格线checkBox.Checked){ini.IniWriteValue(xxSJB+"main","表格线","t");}
			else{ini.IniWriteValue(xxSJB+"main","表格线","f");}
			((mainform)myform).setGridColor();
		}

		/// <summary>
		/// Saved per column; the checkbox is only enabled for DateTime columns, through enable状态.
		/// </summary>
		private void 转换为短时间checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			
			string columnName="";
			columnName=comboBox1.Text;
			if(转换为短时间checkBox1.Checked)
			{
				ini.IniWriteValue(xxSJB+"."+columnName,"转换为时间","t");
			}
			else
			{
				ini.IniWriteValue(xxSJB+"."+columnName,"转换为时间","f");
			}
			((mainform)myform).reSetdataV2(b刷新数据);
		}

		private void 对齐comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string columnName="";
			columnName=comboBox1.Text;
			ini.IniWriteValue(xxSJB+"."+columnName,"对齐方式",对齐comboBox.Text);
			((mainform)myform).reSetdataV2(b刷新数据);
		}

		/// <summary>
		/// comboBox1 is owner-drawn, so this paints every entry: black for shown columns, dark grey
		/// for hidden ones. An index outside colShow, including -1, draws nothing.
		/// </summary>
		private void comboBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if(e.Index<0 || colShow==null || e.Index>=colShow.Length){return;}
			Graphics g=e.Graphics;
			if(colShow[e.Index])
			{
				g.DrawString(comboBox1.Items[e.Index].ToString(),e.Font,System.Drawing.Brushes.Black,e.Bounds);
			}
			else
			{
				g.DrawString(comboBox1.Items[e.Index].ToString(),e.Font,System.Drawing.Brushes.DarkGray,e.Bounds);
			}
		}
		
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource dataSource2;
		private System.Data.DataSet dataSet1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox columnIndex;
		private ClockLabel label5;
		private System.Windows.Forms.TextBox columnWidth;
		private System.Windows.Forms.TextBox columnBT;
		private ClockLabel label4;
		private ClockLabel label3;
		private ClockLabel label2;
		private ClockLabel label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.CheckBox columnVisable;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.GroupBox 表体部分;
		private System.Windows.Forms.Button btnSize;
		private System.Windows.Forms.Button BtnForeColor;
		private System.Windows.Forms.Button BtnBackColor;
		private System.Windows.Forms.GroupBox 表头部分;
		private System.Windows.Forms.Button btnSizet;
		private System.Windows.Forms.Button BtnForeColort;
		private System.Windows.Forms.Button BtnBackColort;
		private System.Windows.Forms.CheckBox 突出显示光标checkBox;
		private System.Windows.Forms.CheckBox 表格线checkBox;
		private ClockLabel clockLabel1;
		private System.Windows.Forms.GroupBox 表题部分;
		private System.Windows.Forms.Button btnSize题;
		private System.Windows.Forms.Button BtnForeColor题;
		private System.Windows.Forms.Button BtnBackColor题;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private ClockLabel label6;
		private ClockLabel label7;
		private ClockLabel clockLabel2;
		private System.Windows.Forms.CheckBox 转换为短时间checkBox1;
		private System.Windows.Forms.ComboBox 对齐comboBox;
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataSource2 = new System.Windows.Forms.BindingSource(this.components);
			this.dataSet1 = new System.Data.DataSet();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.对齐comboBox = new System.Windows.Forms.ComboBox();
			this.转换为短时间checkBox1 = new System.Windows.Forms.CheckBox();
			this.columnIndex = new System.Windows.Forms.TextBox();
			this.columnWidth = new System.Windows.Forms.TextBox();
			this.columnBT = new System.Windows.Forms.TextBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.columnVisable = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.表体部分 = new System.Windows.Forms.GroupBox();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.表格线checkBox = new System.Windows.Forms.CheckBox();
			this.突出显示光标checkBox = new System.Windows.Forms.CheckBox();
			this.btnSize = new System.Windows.Forms.Button();
			this.BtnForeColor = new System.Windows.Forms.Button();
			this.BtnBackColor = new System.Windows.Forms.Button();
			this.表头部分 = new System.Windows.Forms.GroupBox();
			this.btnSizet = new System.Windows.Forms.Button();
			this.BtnForeColort = new System.Windows.Forms.Button();
			this.BtnBackColort = new System.Windows.Forms.Button();
			this.表题部分 = new System.Windows.Forms.GroupBox();
			this.btnSize题 = new System.Windows.Forms.Button();
			this.BtnForeColor题 = new System.Windows.Forms.Button();
			this.BtnBackColor题 = new System.Windows.Forms.Button();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.clockLabel2 = new norneto.ClockLabel();
			this.clockLabel1 = new norneto.ClockLabel();
			this.label5 = new norneto.ClockLabel();
			this.label4 = new norneto.ClockLabel();
			this.label3 = new norneto.ClockLabel();
			this.label2 = new norneto.ClockLabel();
			this.label1 = new norneto.ClockLabel();
			this.label6 = new norneto.ClockLabel();
			this.label7 = new norneto.ClockLabel();
			((System.ComponentModel.ISupportInitialize)(this.dataSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.表体部分.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.表头部分.SuspendLayout();
			this.表题部分.SuspendLayout();
			this.SuspendLayout();
			this.dataSource2.DataSource = this.dataSet1;
			this.dataSource2.Position = 0;
			this.dataSet1.DataSetName = "DataSet1";
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Font = new System.Drawing.Font("宋体", 9F);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(373, 259);
			this.tabControl1.TabIndex = 10;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.对齐comboBox);
			this.tabPage1.Controls.Add(this.clockLabel2);
			this.tabPage1.Controls.Add(this.转换为短时间checkBox1);
			this.tabPage1.Controls.Add(this.clockLabel1);
			this.tabPage1.Controls.Add(this.columnIndex);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.columnWidth);
			this.tabPage1.Controls.Add(this.columnBT);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.comboBox1);
			this.tabPage1.Controls.Add(this.columnVisable);
			this.tabPage1.Font = new System.Drawing.Font("宋体", 11F);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(365, 234);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "列参数设置";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// 对齐comboBox
			// 
			this.对齐comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.对齐comboBox.FormattingEnabled = true;
			this.对齐comboBox.Items.AddRange(new object[] {
            "左对齐",
            "居中",
            "右对齐"});
			this.对齐comboBox.Location = new System.Drawing.Point(227, 174);
			this.对齐comboBox.MaxDropDownItems = 14;
			this.对齐comboBox.Name = "对齐comboBox";
			this.对齐comboBox.Size = new System.Drawing.Size(67, 23);
			this.对齐comboBox.TabIndex = 24;
			this.对齐comboBox.SelectedIndexChanged += new System.EventHandler(this.对齐comboBox_SelectedIndexChanged);
			// 
			// 转换为短时间checkBox1
			// 
			this.转换为短时间checkBox1.AutoSize = true;
			this.转换为短时间checkBox1.Location = new System.Drawing.Point(227, 212);
			this.转换为短时间checkBox1.Name = "转换为短时间checkBox1";
			this.转换为短时间checkBox1.Size = new System.Drawing.Size(15, 14);
			this.转换为短时间checkBox1.TabIndex = 22;
			this.转换为短时间checkBox1.UseVisualStyleBackColor = true;
			this.转换为短时间checkBox1.CheckedChanged += new System.EventHandler(this.转换为短时间checkBox1_CheckedChanged);
			// 
			// columnIndex
			// 
			this.columnIndex.Location = new System.Drawing.Point(121, 103);
			this.columnIndex.Name = "columnIndex";
			this.columnIndex.Size = new System.Drawing.Size(100, 24);
			this.columnIndex.TabIndex = 19;
			this.columnIndex.TextChanged += new System.EventHandler(this.index_TextChanged);
			// 
			// columnWidth
			// 
			this.columnWidth.Location = new System.Drawing.Point(121, 143);
			this.columnWidth.Name = "columnWidth";
			this.columnWidth.Size = new System.Drawing.Size(100, 24);
			this.columnWidth.TabIndex = 17;
			this.columnWidth.TextChanged += new System.EventHandler(this.width_TextChanged);
			// 
			// columnBT
			// 
			this.columnBT.Location = new System.Drawing.Point(121, 63);
			this.columnBT.Name = "columnBT";
			this.columnBT.Size = new System.Drawing.Size(100, 24);
			this.columnBT.TabIndex = 16;
			this.columnBT.TextChanged += new System.EventHandler(this.bt_TextChanged);
			// 
			// comboBox1
			// 
			this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(121, 24);
			this.comboBox1.MaxDropDownItems = 14;
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 25);
			this.comboBox1.TabIndex = 11;
			this.comboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox1_DrawItem);
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// columnVisable
			// 
			this.columnVisable.AutoSize = true;
			this.columnVisable.Location = new System.Drawing.Point(121, 183);
			this.columnVisable.Name = "columnVisable";
			this.columnVisable.Size = new System.Drawing.Size(15, 14);
			this.columnVisable.TabIndex = 10;
			this.columnVisable.UseVisualStyleBackColor = true;
			this.columnVisable.CheckedChanged += new System.EventHandler(this.visable_CheckedChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.表体部分);
			this.tabPage2.Controls.Add(this.表头部分);
			this.tabPage2.Controls.Add(this.表题部分);
			this.tabPage2.Font = new System.Drawing.Font("宋体", 11F);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(365, 234);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "表格参数设置";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// 表体部分
			// 
			this.表体部分.Controls.Add(this.numericUpDown1);
			this.表体部分.Controls.Add(this.label6);
			this.表体部分.Controls.Add(this.label7);
			this.表体部分.Controls.Add(this.表格线checkBox);
			this.表体部分.Controls.Add(this.突出显示光标checkBox);
			this.表体部分.Controls.Add(this.btnSize);
			this.表体部分.Controls.Add(this.BtnForeColor);
			this.表体部分.Controls.Add(this.BtnBackColor);
			this.表体部分.Dock = System.Windows.Forms.DockStyle.Fill;
			this.表体部分.Font = new System.Drawing.Font("宋体", 9F);
			this.表体部分.Location = new System.Drawing.Point(3, 113);
			this.表体部分.Name = "表体部分";
			this.表体部分.Size = new System.Drawing.Size(359, 118);
			this.表体部分.TabIndex = 29;
			this.表体部分.TabStop = false;
			this.表体部分.Text = "表体部分";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(100, 87);
			this.numericUpDown1.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(55, 21);
			this.numericUpDown1.TabIndex = 39;
			this.numericUpDown1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// 表格线checkBox
			// 
			this.表格线checkBox.AutoSize = true;
			this.表格线checkBox.Font = new System.Drawing.Font("宋体", 10F);
			this.表格线checkBox.Location = new System.Drawing.Point(242, 60);
			this.表格线checkBox.Name = "表格线checkBox";
			this.表格线checkBox.Size = new System.Drawing.Size(68, 18);
			this.表格线checkBox.TabIndex = 35;
			this.表格线checkBox.Text = "表格线";
			this.表格线checkBox.UseVisualStyleBackColor = true;
			this.表格线checkBox.CheckedChanged += new System.EventHandler(this.表格线checkBox_CheckedChanged);
			// 
			// 突出显示光标checkBox
			// 
			this.突出显示光标checkBox.AutoSize = true;
			this.突出显示光标checkBox.Font = new System.Drawing.Font("宋体", 10F);
			this.突出显示光标checkBox.Location = new System.Drawing.Point(21, 60);
			this.突出显示光标checkBox.Name = "突出显示光标checkBox";
			this.突出显示光标checkBox.Size = new System.Drawing.Size(152, 18);
			this.突出显示光标checkBox.TabIndex = 34;
			this.突出显示光标checkBox.Text = "突出显示光标所在行";
			this.突出显示光标checkBox.UseVisualStyleBackColor = true;
			this.突出显示光标checkBox.CheckedChanged += new System.EventHandler(this.突出显示光标checkBox_CheckedChanged);
			// 
			// btnSize
			// 
			this.btnSize.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSize.Font = new System.Drawing.Font("宋体", 10F);
			this.btnSize.Location = new System.Drawing.Point(242, 19);
			this.btnSize.Name = "btnSize";
			this.btnSize.Size = new System.Drawing.Size(75, 25);
			this.btnSize.TabIndex = 31;
			this.btnSize.Text = "字体";
			this.btnSize.Click += new System.EventHandler(this.btnSize_Click);
			// 
			// BtnForeColor
			// 
			this.BtnForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BtnForeColor.Font = new System.Drawing.Font("宋体", 10F);
			this.BtnForeColor.Location = new System.Drawing.Point(132, 20);
			this.BtnForeColor.Name = "BtnForeColor";
			this.BtnForeColor.Size = new System.Drawing.Size(75, 25);
			this.BtnForeColor.TabIndex = 30;
			this.BtnForeColor.Text = "前景色";
			this.BtnForeColor.Click += new System.EventHandler(this.BtnForeColor_Click);
			// 
			// BtnBackColor
			// 
			this.BtnBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BtnBackColor.Font = new System.Drawing.Font("宋体", 10F);
			this.BtnBackColor.ForeColor = System.Drawing.SystemColors.Desktop;
			this.BtnBackColor.Location = new System.Drawing.Point(22, 19);
			this.BtnBackColor.Name = "BtnBackColor";
			this.BtnBackColor.Size = new System.Drawing.Size(75, 25);
			this.BtnBackColor.TabIndex = 29;
			this.BtnBackColor.Text = "背景色";
			this.BtnBackColor.Click += new System.EventHandler(this.BtnBackColor_Click);
			// 
			// 表头部分
			// 
			this.表头部分.Controls.Add(this.btnSizet);
			this.表头部分.Controls.Add(this.BtnForeColort);
			this.表头部分.Controls.Add(this.BtnBackColort);
			this.表头部分.Dock = System.Windows.Forms.DockStyle.Top;
			this.表头部分.Font = new System.Drawing.Font("宋体", 9F);
			this.表头部分.Location = new System.Drawing.Point(3, 58);
			this.表头部分.Name = "表头部分";
			this.表头部分.Size = new System.Drawing.Size(359, 55);
			this.表头部分.TabIndex = 30;
			this.表头部分.TabStop = false;
			this.表头部分.Text = "表头部分";
			// 
			// btnSizet
			// 
			this.btnSizet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSizet.Font = new System.Drawing.Font("宋体", 10F);
			this.btnSizet.Location = new System.Drawing.Point(242, 20);
			this.btnSizet.Name = "btnSizet";
			this.btnSizet.Size = new System.Drawing.Size(75, 25);
			this.btnSizet.TabIndex = 31;
			this.btnSizet.Text = "字体";
			this.btnSizet.Click += new System.EventHandler(this.btnSizet_Click);
			// 
			// BtnForeColort
			// 
			this.BtnForeColort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BtnForeColort.Font = new System.Drawing.Font("宋体", 10F);
			this.BtnForeColort.Location = new System.Drawing.Point(132, 20);
			this.BtnForeColort.Name = "BtnForeColort";
			this.BtnForeColort.Size = new System.Drawing.Size(75, 25);
			this.BtnForeColort.TabIndex = 30;
			this.BtnForeColort.Text = "前景色";
			this.BtnForeColort.Click += new System.EventHandler(this.BtnForeColort_Click);
			// 
			// BtnBackColort
			// 
			this.BtnBackColort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BtnBackColort.Font = new System.Drawing.Font("宋体", 10F);
			this.BtnBackColort.ForeColor = System.Drawing.SystemColors.Desktop;
			this.BtnBackColort.Location = new System.Drawing.Point(22, 19);
			this.BtnBackColort.Name = "BtnBackColort";
			this.BtnBackColort.Size = new System.Drawing.Size(75, 25);
			this.BtnBackColort.TabIndex = 29;
			this.BtnBackColort.Text = "背景色";
			this.BtnBackColort.Click += new System.EventHandler(this.BtnBackColort_Click);
			// 
			// 表题部分
			// 
			this.表题部分.Controls.Add(this.btnSize题);
			this.表题部分.Controls.Add(this.BtnForeColor题);
			this.表题部分.Controls.Add(this.BtnBackColor题);
			this.表题部分.Dock = System.Windows.Forms.DockStyle.Top;
			this.表题部分.Font = new System.Drawing.Font("宋体", 9F);
			this.表题部分.Location = new System.Drawing.Point(3, 3);
			this.表题部分.Name = "表题部分";
			this.表题部分.Size = new System.Drawing.Size(359, 55);
			this.表题部分.TabIndex = 33;
			this.表题部分.TabStop = false;
			this.表题部分.Text = "表题部分";
			// 
			// btnSize题
			// 
			this.btnSize题.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSize题.Font = new System.Drawing.Font("宋体", 10F);
			this.btnSize题.Location = new System.Drawing.Point(242, 20);
			this.btnSize题.Name = "btnSize题";
			this.btnSize题.Size = new System.Drawing.Size(75, 25);
			this.btnSize题.TabIndex = 31;
			this.btnSize题.Text = "字体";
			this.btnSize题.Click += new System.EventHandler(this.btnSize题_Click);
			// 
			// BtnForeColor题
			// 
			this.BtnForeColor题.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BtnForeColor题.Font = new System.Drawing.Font("宋体", 10F);
			this.BtnForeColor题.Location = new System.Drawing.Point(132, 20);
			this.BtnForeColor题.Name = "BtnForeColor题";
			this.BtnForeColor题.Size = new System.Drawing.Size(75, 25);
			this.BtnForeColor题.TabIndex = 30;
			this.BtnForeColor题.Text = "前景色";
			this.BtnForeColor题.Click += new System.EventHandler(this.BtnForeColor题_Click);
			// 
			// BtnBackColor题
			// 
			this.BtnBackColor题.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BtnBackColor题.Font = new System.Drawing.Font("宋体", 10F);
			this.BtnBackColor题.ForeColor = System.Drawing.SystemColors.Desktop;
			this.BtnBackColor题.Location = new System.Drawing.Point(22, 19);
			this.BtnBackColor题.Name = "BtnBackColor题";
			this.BtnBackColor题.Size = new System.Drawing.Size(75, 25);
			this.BtnBackColor题.TabIndex = 29;
			this.BtnBackColor题.Text = "背景色";
			this.BtnBackColor题.Click += new System.EventHandler(this.BtnBackColor题_Click);
			// 
			// clockLabel2
			// 
			this.clockLabel2.AutoSize = true;
			this.clockLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.clockLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.clockLabel2.Font = new System.Drawing.Font("宋体", 11F);
			this.clockLabel2.GradientColorTwo = System.Drawing.Color.Pink;
			this.clockLabel2.Location = new System.Drawing.Point(68, 211);
			this.clockLabel2.Name = "clockLabel2";
			this.clockLabel2.Size = new System.Drawing.Size(153, 15);
			this.clockLabel2.TabIndex = 23;
			this.clockLabel2.Text = "转换为短时间(HH:MM)";
			// 
			// clockLabel1
			// 
			this.clockLabel1.AutoSize = true;
			this.clockLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.clockLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.clockLabel1.Font = new System.Drawing.Font("宋体", 11F);
			this.clockLabel1.GradientColorTwo = System.Drawing.Color.Pink;
			this.clockLabel1.Location = new System.Drawing.Point(154, 181);
			this.clockLabel1.Name = "clockLabel1";
			this.clockLabel1.Size = new System.Drawing.Size(67, 15);
			this.clockLabel1.TabIndex = 21;
			this.clockLabel1.Text = "对齐方式";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.label5.Font = new System.Drawing.Font("宋体", 11F);
			this.label5.GradientColorTwo = System.Drawing.Color.Pink;
			this.label5.Location = new System.Drawing.Point(78, 103);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 15);
			this.label5.TabIndex = 18;
			this.label5.Text = "栏号";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.label4.Font = new System.Drawing.Font("宋体", 11F);
			this.label4.GradientColorTwo = System.Drawing.Color.Pink;
			this.label4.Location = new System.Drawing.Point(78, 181);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(37, 15);
			this.label4.TabIndex = 15;
			this.label4.Text = "显示";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.label3.Font = new System.Drawing.Font("宋体", 11F);
			this.label3.GradientColorTwo = System.Drawing.Color.Pink;
			this.label3.Location = new System.Drawing.Point(78, 142);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 15);
			this.label3.TabIndex = 14;
			this.label3.Text = "宽度";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.label2.Font = new System.Drawing.Font("宋体", 11F);
			this.label2.GradientColorTwo = System.Drawing.Color.Pink;
			this.label2.Location = new System.Drawing.Point(48, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 15);
			this.label2.TabIndex = 13;
			this.label2.Text = "标题名称";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.label1.Font = new System.Drawing.Font("宋体", 11F);
			this.label1.GradientColorTwo = System.Drawing.Color.Pink;
			this.label1.Location = new System.Drawing.Point(48, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 15);
			this.label1.TabIndex = 12;
			this.label1.Text = "字段名称";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.label6.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.GradientColorTwo = System.Drawing.Color.Pink;
			this.label6.Location = new System.Drawing.Point(162, 89);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(22, 15);
			this.label6.TabIndex = 37;
			this.label6.Text = "秒";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.label7.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label7.GradientColorTwo = System.Drawing.Color.Pink;
			this.label7.Location = new System.Drawing.Point(21, 89);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(75, 15);
			this.label7.TabIndex = 38;
			this.label7.Text = "刷新频率:";
			// 
			// setform
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(373, 259);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "setform";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "表格参数设置";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.setform_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.表体部分.ResumeLayout(false);
			this.表体部分.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.表头部分.ResumeLayout(false);
			this.表题部分.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	
	}
}
