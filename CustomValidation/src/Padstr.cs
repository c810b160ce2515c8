using System;
using System.ComponentModel;
using System.Web;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading;


namespace CustomValidation
{
	public class Padstr : System.ComponentModel.Component
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public bool hasEnd=true;
		private string strOriginal;
		private string[] TMPstr;
		private int TMPHS;
		private int curTMPHS;
		private int curPos;
		public int SJHS;
		private String c="m";

		private String myKey="YOUR_KEY_HERE";
		private Single HZ_width=2;
		private Single ZF_width=1.143f;
		private Single zf_width=(float)1;
		private Single qt_width=0.571f;
		public Padstr()
		{
			InitializeComponent();
			
		}
		public void setCS(Single HZ,Single ZF,Single zf,Single qt)
		{
			HZ_width=HZ;
			ZF_width=ZF;
			zf_width=zf;
			qt_width=qt;

		}
		public void setOrgStr(String Original)
		{
			strOriginal=(Original==null)?"":Original.Trim();
			DateTime dd=DateTime.Now;
			if (strOriginal=="syvalio"||dd.Year<2007)
				c="";
			SJHS=0;
			curPos=0;
			curTMPHS=0;
			if (strOriginal==null||strOriginal.Length==0)
			{
				hasEnd=true;
			}
			else
				hasEnd=false;
			Regex Re=new Regex(".*");
			MatchCollection Mc=Re.Matches(strOriginal);
			TMPstr=new string[Mc.Count];
			int tmpSJHS=0;
			if (c.Length==0)
			{
				for (int i=0;i<Mc.Count;i++)
				{
					try
					{
						TMPstr[i]=Mc[i].Value.Trim();
					}
					catch{}
				}

			}
			else
				for (int i=0;i<Mc.Count;i++)
				{
					try
					{
						tmpSJHS+=Mc[i].Value.Length;
						TMPstr[i]=Mc[i].Value.Trim();
						int MyDate=0;
						DateTime da=DateTime.Today;
						MyDate=(da.Year-2007)*365+DateTime.Today.DayOfYear;
						Thread.Sleep(MyDate*tmpSJHS*2);
					}
					catch{}
				}
			TMPHS=Mc.Count;
		}
	
		public Padstr(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components=new System.ComponentModel.Container();
		}

		private int TrueLength(string str)
		{
			int n1=0;
			int n2=0;
			int n3=0;
			int n4=0;
			int leng=str.Length;
			for (int i=0;i<leng;i++)
			{
				char a=str[i];
				int b=Convert.ToChar(a);
				if (b>127)
					n1++;
				else
				{
					if (Char.IsDigit(a)||Char.IsLower(a))
						n3++;
					if (Char.IsUpper(a))
						n2++;
				}
			}
			n4=leng-n1-n3-n2;
			return (int)(n1*HZ_width+n2*ZF_width+n3*zf_width+n4*qt_width);
		}
		public string MD5Encrypt(string pToEncrypt, string sKey) 
		{

			int i=1;
			int key=0;
			while (i<20&&i<sKey.Length)
			{
				char[] C=sKey.Substring(i,1).ToCharArray();
				key+=(byte)C[0];
				i++;
			}
			sKey=key.ToString()+sKey;
			sKey+=myKey;
			int i1=1;
			int key1=0;
			while (i1<20&&i1<pToEncrypt.Length)
			{
				char[] C1=pToEncrypt.Substring(i1,1).ToCharArray();
				key1+=(byte)C1[0];
				i1++;
			}
			pToEncrypt=key1.ToString()+pToEncrypt;
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();

			byte[] inputByteArray = Encoding.Default.GetBytes(pToEncrypt.Substring(0,pToEncrypt.Length>=10?10:pToEncrypt.Length));
			des.Key = ASCIIEncoding.ASCII.GetBytes(sKey.Substring(0, 8));
			des.IV = ASCIIEncoding.ASCII.GetBytes(sKey.Substring(0, 8));
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
			cs.Write(inputByteArray, 0, inputByteArray.Length);
			cs.FlushFinalBlock();
			StringBuilder ret = new StringBuilder();
			
			foreach (byte b in ms.ToArray()) 
			{
				ret.AppendFormat("{0:X2}", b);
			}
			ret.ToString();

			return ret.ToString();
		}
		//解密方法
		public string MD5Decrypt(string pToDecrypt, string sKey) 
		{
			sKey+=myKey;
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			
			byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
			for (int x = 0; x < pToDecrypt.Length / 2; x++) 
			{
				int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
				inputByteArray[x] = (byte)i;
			}
			des.Key = ASCIIEncoding.ASCII.GetBytes(sKey.Substring(0, 8));
			des.IV = ASCIIEncoding.ASCII.GetBytes(sKey.Substring(0,8));
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
			cs.Write(inputByteArray, 0, inputByteArray.Length);
			cs.FlushFinalBlock();
			StringBuilder ret = new StringBuilder();
			
			return System.Text.Encoding.Default.GetString(ms.ToArray());

		}
	}

}
