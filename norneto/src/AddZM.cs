/*
 * Edits the captions shown in a fixed set of display slots and saves them to an XML store under
 * the application's startup folder, with one row per slot name. Picking a slot in comboBoxZM
 * reloads that slot's saved row into the editor controls, or fills in defaults when the slot has
 * no row. Every edit snapshots the controls into StrData and enables the save button. Saving
 * deletes the slot's row and inserts a fresh one. The seventh field holds the clock flag for the
 * top and bottom slots and the scroll direction for the others.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace norneto
{
    /// <summary>
    /// Summary description for AddZM.
    /// </summary>

    public class AddZM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private ClockLabel label1;
        private ClockLabel label2;
        private ClockLabel label6;
        private System.Windows.Forms.TextBox NRBox;
        public System.Windows.Forms.ComboBox comboBoxZM;
        private System.Windows.Forms.Button BtnForeColor;
        private System.Windows.Forms.Button BtnBackColor;
        private System.Windows.Forms.Button btnSize;
        private System.Windows.Forms.FontDialog fontDialog1;
        /// <summary>
        /// Seven strings, in the same order as xd.StrFields (name, text, back colour, fore colour,
        /// font text, interval, clock flag or direction); several handlers rebuild it.
        /// </summary>
        public string[] StrData;
        public bool isModify;
        public string fontSize;
        /// <summary>
        /// Colour strings hold Color.ToArgb() as signed decimal text, the same form written to the
        /// store.
        /// </summary>
        public string BackColor1;
        public string BackColor2;
        public string FontColor;
        private ColorDialog cDlg;

        public AddZM()
        {
            InitializeComponent();
            // The store lives in an ini folder beside the executable: zm.xml holds the data and
            // zm.xsd is the schema used to create it.
            xd.StrDataFile = path + "\\ini\\zm.xml";
            xd.StrTemplateFile = path + "\\ini\\zm.xsd";
            // XmlDataBase.Insert maps these names to StrData by position, so this order must match
            // the indexes filled in button1_Click.
            xd.StrFields = new string[] { "ZMName", "ZMNR", "backcolor", "forecolor", "font", "time", "YDFS" };
            // A missing data file is written empty from the schema, so the later Open calls find a
            // table with the right columns.
            if (!System.IO.File.Exists(xd.StrDataFile))
                xd.Create();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        ///// <summary>
        ///// Required method for Designer support - do not modify
        ///// the contents of this method with the code editor.
        ///// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.NRBox = new System.Windows.Forms.TextBox();
            this.comboBoxZM = new System.Windows.Forms.ComboBox();
            this.BtnForeColor = new System.Windows.Forms.Button();
            this.BtnBackColor = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.btnSize = new System.Windows.Forms.Button();
            this.ydfscombobox = new System.Windows.Forms.ComboBox();
            this.timeBox = new System.Windows.Forms.NumericUpDown();
            this.timecheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new ClockLabel();
            this.label3 = new ClockLabel();
            this.label6 = new ClockLabel();
            this.label2 = new ClockLabel();
            this.label1 = new ClockLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 317);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 34);
            this.panel1.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(266, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(157, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // NRBox
            // 
            this.NRBox.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NRBox.Location = new System.Drawing.Point(63, 56);
            this.NRBox.Multiline = true;
            this.NRBox.Name = "NRBox";
            this.NRBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NRBox.Size = new System.Drawing.Size(300, 152);
            this.NRBox.TabIndex = 7;
            this.NRBox.Leave += new System.EventHandler(this.NRBox_Leave);
            this.NRBox.FontChanged += new System.EventHandler(this.NRBox_TextChanged);
            this.NRBox.ForeColorChanged += new System.EventHandler(this.NRBox_TextChanged);
            this.NRBox.BackColorChanged += new System.EventHandler(this.NRBox_TextChanged);
            this.NRBox.TextChanged += new System.EventHandler(this.NRBox_TextChanged);
            // 
            // comboBoxZM
            // 
            this.comboBoxZM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZM.Font = new System.Drawing.Font("宋体", 11F);
            this.comboBoxZM.FormattingEnabled = true;
            this.comboBoxZM.Location = new System.Drawing.Point(62, 22);
            this.comboBoxZM.MaxDropDownItems = 15;
            this.comboBoxZM.Name = "comboBoxZM";
            this.comboBoxZM.Size = new System.Drawing.Size(143, 23);
            this.comboBoxZM.TabIndex = 18;
            this.comboBoxZM.Leave += new System.EventHandler(this.comboBoxZM_Leave);
            this.comboBoxZM.SelectedIndexChanged += new System.EventHandler(this.comboBoxZM_SelectedIndexChanged);
            // 
            // BtnForeColor
            // 
            this.BtnForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BtnForeColor.Location = new System.Drawing.Point(157, 223);
            this.BtnForeColor.Name = "BtnForeColor";
            this.BtnForeColor.Size = new System.Drawing.Size(75, 23);
            this.BtnForeColor.TabIndex = 20;
            this.BtnForeColor.Text = "前景色";
            this.BtnForeColor.Click += new System.EventHandler(this.BtnForeColor_Click);
            // 
            // BtnBackColor
            // 
            this.BtnBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BtnBackColor.Location = new System.Drawing.Point(62, 222);
            this.BtnBackColor.Name = "BtnBackColor";
            this.BtnBackColor.Size = new System.Drawing.Size(75, 24);
            this.BtnBackColor.TabIndex = 19;
            this.BtnBackColor.Text = "背景色";
            this.BtnBackColor.Click += new System.EventHandler(this.BtnBackColor_Click);
            // 
            // btnSize
            // 
            this.btnSize.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSize.Location = new System.Drawing.Point(257, 223);
            this.btnSize.Name = "btnSize";
            this.btnSize.Size = new System.Drawing.Size(75, 23);
            this.btnSize.TabIndex = 21;
            this.btnSize.Text = "字体";
            this.btnSize.Click += new System.EventHandler(this.btnSize_Click);
            // 
            // ydfscombobox
            // 
            this.ydfscombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ydfscombobox.FormattingEnabled = true;
            this.ydfscombobox.Location = new System.Drawing.Point(76, 262);
            this.ydfscombobox.Name = "ydfscombobox";
            this.ydfscombobox.Size = new System.Drawing.Size(104, 20);
            this.ydfscombobox.TabIndex = 24;
            this.ydfscombobox.SelectedIndexChanged += new System.EventHandler(this.ydfscombobox_SelectedIndexChanged);
            // 
            // timeBox
            // 
            this.timeBox.Location = new System.Drawing.Point(76, 288);
            this.timeBox.Maximum = new System.Decimal(new int[] {
            200,
            0,
            0,
            0});
            this.timeBox.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timeBox.Name = "timeBox";
            this.timeBox.Size = new System.Drawing.Size(49, 21);
            this.timeBox.TabIndex = 29;
            this.timeBox.Value = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
            this.timeBox.ValueChanged += new System.EventHandler(this.timeBox_ValueChanged);
            // 
            // timecheckBox
            // 
            this.timecheckBox.AutoSize = true;
            this.timecheckBox.Location = new System.Drawing.Point(207, 262);
            this.timecheckBox.Name = "timecheckBox";
            this.timecheckBox.Size = new System.Drawing.Size(96, 16);
            this.timecheckBox.TabIndex = 36;
            this.timecheckBox.Text = "显示当前时间";
            this.timecheckBox.UseVisualStyleBackColor = true;
            this.timecheckBox.CheckedChanged += new System.EventHandler(this.timecheckBox_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.GradientColorTwo = System.Drawing.Color.LightPink;
            this.label4.Location = new System.Drawing.Point(12, 265);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 23;
            this.label4.Text = "移动方式";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.GradientColorTwo = System.Drawing.Color.LightPink;
            this.label3.Location = new System.Drawing.Point(131, 292);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 14);
            this.label3.TabIndex = 22;
            this.label3.Text = "秒";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.GradientColorTwo = System.Drawing.Color.LightPink;
            this.label6.Location = new System.Drawing.Point(12, 292);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 6;
            this.label6.Text = "刷新频率";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.GradientColorTwo = System.Drawing.Color.LightPink;
            this.label2.Location = new System.Drawing.Point(21, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "内容";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.GradientColorTwo = System.Drawing.Color.LightPink;
            this.label1.Location = new System.Drawing.Point(21, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "名称";
            // 
            // AddZM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 351);
            this.ControlBox = false;
            this.Controls.Add(this.timecheckBox);
            this.Controls.Add(this.timeBox);
            this.Controls.Add(this.ydfscombobox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSize);
            this.Controls.Add(this.BtnForeColor);
            this.Controls.Add(this.BtnBackColor);
            this.Controls.Add(this.comboBoxZM);
            this.Controls.Add(this.NRBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddZM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "字幕编辑器";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AddZM_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 自定义函数

        private void AddZM_Load(object sender, System.EventArgs e)
        {
            cDlg = new ColorDialog();
            //允许ColorDialog显示完整颜色组
            cDlg.AllowFullOpen = true;
            // 允许控制自定义颜色
            cDlg.AnyColor = true;
            //表示将完整颜色范围都显示在调色板上
            cDlg.SolidColorOnly = false;
            //允许获得帮助
            cDlg.ShowHelp = false;
            //表示自定义颜色的初始颜色
            int[] myCustomColors = new int[] {
         16777215, 0, 255, 65280, 16711680, 2423792, 13782358, 16517666, 8821610};
            // Fills the dialog's custom colour row; the integers are COLORREF values as
            // ColorDialog.CustomColors expects.
            cDlg.CustomColors = myCustomColors;

            // Builds 12 slots in display order: the top slot, 字幕0 to 字幕9, then the bottom slot.
            comboBoxZM.Items.Add("顶端字幕");
            for (int i = 0; i < 10; i++)
                comboBoxZM.Items.Add("字幕" + i.ToString());
            // On a DropDownList, setting Text selects the matching item. This raises
            // SelectedIndexChanged, so the top slot's saved data loads here, before the bottom
            // item is even added.
            comboBoxZM.Text = comboBoxZM.Items[0].ToString();
            comboBoxZM.Items.Add("底端字幕");
            for (int i = 0; i < YDFS.Length; i++)
                ydfscombobox.Items.Add(YDFS[i]);
            if (isModify)
            {
                // The caller's StrData may be null or shorter than eight entries; the empty catch
                // leaves the controls as they were.
                try
                {
                    NRBox.Text = StrData[1];
                    comboBoxZM.Text = StrData[3];
                    timeBox.Text = StrData[7]; // 设置时间
                }
                catch { }
                this.Text = "修改成员";

            }
            else this.Text = "字幕编辑器";
            NRBox.Focus();
            // Loading values into the controls fires their change handlers, which enable Save, so
            // it is turned off again only after loading is done.
            button1.Enabled = false;
            // Clears any rows with an empty name from the store.
            xd.StrFilter = "ZMName=''";
            xd.Delete();

        }

        /// <summary>
        /// Scroll directions offered for the middle slots; index 0 is the default for a slot with
        /// no saved row.
        /// </summary>
        public string[] YDFS = new string[] { "自上而下", "自下而上", "自左向右", "自右向左", "向外扩展", "向内收宿" };

        private void button1_Click(object sender, System.EventArgs e)
        {
            // Only the top and bottom slot names contain 端, at index 1, so IndexOf returns 1 and
            // this branch is taken; 字幕3 returns -1.
            if (comboBoxZM.Text.IndexOf("端") > 0)
            {
                StrData = new string[7];
                StrData[0] = comboBoxZM.Text;
                StrData[1] = NRBox.Text;
                StrData[2] = NRBox.BackColor.ToArgb().ToString();
                StrData[3] = NRBox.ForeColor.ToArgb().ToString();
                StrData[4] = NRBox.Font.ToString();
                StrData[5] = timeBox.Text;
                // Stored as "True" or "False", which the loader compares case-insensitively.
                StrData[6] = timecheckBox.Checked.ToString();
            }
            else
            {
                StrData = new string[7];
                StrData[0] = comboBoxZM.Text;
                StrData[1] = NRBox.Text;
                StrData[2] = NRBox.BackColor.ToArgb().ToString();
                StrData[3] = NRBox.ForeColor.ToArgb().ToString();
                StrData[4] = NRBox.Font.ToString();
                StrData[5] = timeBox.Text;
                StrData[6] = ydfscombobox.Text;
            }

            xd.StrData = StrData;
            // Deleting by name and then inserting keeps at most one row per slot. The filter is
            // built from the combo text, which is always one of the fixed slot names.
            xd.StrFilter = "ZMName='" + comboBoxZM.Text + "'";
            xd.Delete();
            xd.Insert();
            button1.Enabled = false;

        }

        /// <summary>
        /// 退出关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BtnBackColor_Click(object sender, System.EventArgs e)
        {
            // The dialog opens on the button's own colour, which these handlers never change, not
            // on the text box's current colour.
            cDlg.Color = BtnBackColor.BackColor;
            if (cDlg.ShowDialog() == DialogResult.OK)
            {
                this.BackColor1 = cDlg.Color.ToArgb().ToString();
                // The text box colour is what gets saved.
                NRBox.BackColor = System.Drawing.Color.FromArgb(cDlg.Color.ToArgb());
            }
        }

        private void BtnForeColor_Click(object sender, System.EventArgs e)
        {
            cDlg.Color = BtnForeColor.BackColor;
            if (cDlg.ShowDialog() == DialogResult.OK)
            {
                this.FontColor = cDlg.Color.ToArgb().ToString();
                NRBox.ForeColor = System.Drawing.Color.FromArgb(cDlg.Color.ToArgb());
            }
        }

        /// <summary>
        /// Snapshots the controls into StrData and enables Save; index 6 always takes the direction
        /// text, and button1_Click rebuilds StrData before writing.
        /// </summary>
        private void enableOK()
        {
            StrData = new string[7];
            StrData[0] = comboBoxZM.Text;
            StrData[1] = NRBox.Text;
            StrData[2] = NRBox.BackColor.ToArgb().ToString();
            StrData[3] = NRBox.ForeColor.ToArgb().ToString();
            StrData[4] = NRBox.Font.ToString();
            StrData[5] = timeBox.Text;
            StrData[6] = ydfscombobox.Text;
            button1.Enabled = true;
        }

        private void NRBox_Leave(object sender, System.EventArgs e)
        {
            enableOK();
        }

        private void NRBox_TextChanged(object sender, System.EventArgs e)
        {
            // Only enables Save. Text and style changes made through code, such as loading a slot,
            // also land here.
            button1.Enabled = true;
        }

        private void comboBoxZM_Leave(object sender, System.EventArgs e)
        {
            enableOK();
        }

        private void btnSize_Click(object sender, System.EventArgs e)
        {
            // Opens the dialog on the current font, so cancelling leaves the text box unchanged.
            fontDialog1.Font = NRBox.Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
                NRBox.Font = fontDialog1.Font;
        }

        private void comboBoxZM_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Top and bottom slots offer the clock checkbox, and the middle slots offer a scroll
            // direction.
            if (comboBoxZM.Text.IndexOf("端") > 0)
            {
                label4.Enabled = false;
                ydfscombobox.Enabled = false;
                timecheckBox.Enabled = true;
            }
            else
            {
                label4.Enabled = true;
                ydfscombobox.Enabled = true;
                timecheckBox.Enabled = false;
            }
            // Starts from empty strings so the check after the loop can tell whether any stored
            // row matched this slot.
            StrData = new string[7];
            StrData[0] = "";
            StrData[1] = "";
            StrData[2] = "";
            StrData[3] = "";
            StrData[4] = "";
            StrData[5] = "";
            StrData[6] = "";
            
            string[] ts;
            int index, i;
            xd.StrFilter = "ZMName='" + comboBoxZM.Text + "'";
            // Rereads the whole file and applies the name filter. The loop below walks every row
            // of the table and compares the first column exactly.
            xd.Open();
            if (xd.MyDs.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in xd.MyDs.Tables[0].Rows)
                {
                    if (row[0].ToString() == comboBoxZM.Text)
                    {
                        StrData[0] = row[0].ToString();
                        StrData[1] = row[1].ToString();
                        StrData[2] = row[2].ToString();
                        StrData[3] = row[3].ToString();
                        StrData[4] = row[4].ToString();
                        StrData[5] = row[5].ToString();
                        StrData[6] = row[6].ToString();
                        // The controls' change handlers below rebuild StrData from the controls, so
                        // the stored values are read from this copy.
                        string[] stored = StrData;
                      
                        NRBox.BackColor = Color.FromArgb(Convert.ToInt32(StrData[2]));
                        NRBox.ForeColor = Color.FromArgb(Convert.ToInt32(StrData[3]));
                        NRBox.Text = StrData[1];
                        if (comboBoxZM.Text.IndexOf("端") > 0)
                        {
                            // Top and bottom slots store the clock flag in field 6; for other
                            // slots the same field holds the direction text.
                            timecheckBox.Checked = stored[6].Trim().ToLower() == "true";
                        }
                        else
                        {
                            ydfscombobox.Text = stored[6];
                        }

                        // Font.ToString() gives "[Font: Name=宋体, Size=15, Units=3, ...]". Each
                        // pass finds the next '=' and takes the text up to the following ',', so
                        // ts holds "宋体", "15" and "3"; only the name and size are used.
                        ts = new string[5];
                        index = 0;
                        for (i = 0; i < 3; i++)
                        {
                            index = stored[4].IndexOf("=", index + 1);
                            ts[i] = stored[4].Substring(index + 1, stored[4].IndexOf(",", index) - index - 1);
                        }

                        NRBox.Font = new Font(ts[0], float.Parse(ts[1]));

                        timeBox.Text = stored[5];
                    }
                }
            }
            // No stored row for this slot: reset to white background, black text, empty text, 5
            // seconds and the first direction.
            if (StrData[0] != comboBoxZM.Text)
            {
                NRBox.BackColor = Color.White;
                NRBox.ForeColor = Color.Black;
                NRBox.Text = "";
                timeBox.Text = "5";
                ydfscombobox.Text = YDFS[0];
            }
        }

        private void timeBox_ValueChanged(object sender, System.EventArgs e)
        {
            enableOK();
        }

        private void timecheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            enableOK();
        }

        private void ydfscombobox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            enableOK();
        }

        #endregion

        public System.Windows.Forms.ComboBox ydfscombobox;
        private ClockLabel label3;
        private ClockLabel label4;
        private System.Windows.Forms.NumericUpDown timeBox;
        private System.Windows.Forms.CheckBox timecheckBox;
        /// <summary>
        /// A single store instance shared by all handlers; each call uses whatever StrFilter and
        /// StrData were last assigned.
        /// </summary>
        private XmlDataBase xd = new XmlDataBase();
        private string path = Application.StartupPath;
    }
}
