/*
 * Appends one record to an XML log file on disk, built from the values set on an XmlLog instance.
 * Callers set the properties and then call WriteLog. Each call loads the whole file, adds a Log
 * element with User, Department, FileName, Time and Description children under the root, and saves
 * the file back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace norneto
{
    public class XmlLog
    {
        private string logFile;
        private string strUser;
        private string strDepartment;
        private string strFileName;
        private string strTime;
        private string strDescription;
        public string StrUser { get { return strUser; } set { strUser = value; } }
        public string StrFileName { get { return strFileName; } set { strFileName = value; } }
        public string StrDepartment { get { return strDepartment; } set { strDepartment = value; } }
        /// <summary>
        /// WriteLog writes the current time rather than this value, so a time set here never
        /// reaches the file.
        /// </summary>
        public string StrTime { get { return strTime; } set { strTime = value; } }
        public string StrDescription { get { return strDescription; } set { strDescription = value; } }


        HttpContext objContext = HttpContext.Current;
        public XmlLog()
        {
        }

        /// <summary>
        /// 将XmlLog对象中的数据保存到日志文件
        /// </summary>
        #region 填充数据方法WriteLog()
  
        public void WriteLog()
        {
            // The file must already exist and have a root element: a missing file makes Load
            // throw, and no root makes the later append throw. Both cases end in the catch block.
            logFile = "c:\\log.config";
            try
            {
                //取出XmlLog对象的数据，把Log元素添加到日志文件中
                XmlDocument doc = new XmlDocument();
                // A null resolver stops external DTDs or entities from being fetched while the
                // file loads.
                doc.XmlResolver = null;
                doc.Load(logFile);
                XmlElement LogElem = doc.CreateElement("Log");
                //创建User
                XmlElement UserElem = doc.CreateElement("User");
                UserElem.InnerText = strUser;
                LogElem.AppendChild(UserElem);

                //创建Department
                XmlElement DepartmentElem = doc.CreateElement("Department");
                DepartmentElem.InnerText = strDepartment;
                LogElem.AppendChild(DepartmentElem);

                //创建FileName
                XmlElement FileNameElem = doc.CreateElement("FileName");
                FileNameElem.InnerText = StrFileName;
                LogElem.AppendChild(FileNameElem);

                //创建Time
                XmlElement TimeElem = doc.CreateElement("Time");
                // The text follows the server's local time zone and current culture, so its format
                // depends on server settings.
                TimeElem.InnerText = DateTime.Now.ToString();
                LogElem.AppendChild(TimeElem);

                //创建Description
                XmlElement DescriptionElem = doc.CreateElement("Description");
                DescriptionElem.InnerText = strDescription;
                LogElem.AppendChild(DescriptionElem);

                // The record is added as the root's last child, so records stay in call order.
                doc.DocumentElement.AppendChild(LogElem);

                //保存日志文件
                doc.Save(logFile);

            }
            catch (Exception exp)
            {
                HttpContext hc = HttpContext.Current;
                // The error text is written to the response only during a web request; otherwise
                // it is dropped.
                if (hc != null) hc.Response.Write(exp.Message);
            }
        }
        #endregion
    }
}
