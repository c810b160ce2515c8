/*
 * Stores records in a single XML file through a DataSet. The caller sets the file path, the field
 * names, the row filter and the data, then calls Open, Insert, Update or Delete. Each write method
 * loads the file on first use, changes rows in the first table, and rewrites the whole file with
 * its schema. Create builds an empty file from an XSD template. Read and write errors are caught
 * inside each method and written to the log, so the write methods report failure only through
 * their bool result.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace norneto
{
    public class XmlDataBase
    {
        private string strDataFile;//XML数据文件
        /// <summary>
        /// Only the first table is ever used; it stays loaded between calls until Open replaces it.
        /// </summary>
        protected DataSet myDs;
        private string strFilter;//过滤条件
        private string strSort;//排序条件
        private string[] strFields;
        private string[] strData;
        private string strTemplateFile;

        public string StrTemplateFile
        {
            get { return strTemplateFile; }
            set { strTemplateFile = value; }
        }

        public string StrDataFile
        {
            set { strDataFile = value; }
            get { return strDataFile; }
        }

        public string StrSort
        {
            set { strSort = value; }
        }

        public string StrFilter
        {
            set { strFilter = value; }
        }

        public string[] StrFields
        {
            set { strFields = value; }
        }

        public string[] StrData
        {
            set { strData = value; }
        }

        public DataSet MyDs
        {
            get
            {
                return myDs;
            }
            set { myDs = value; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public XmlDataBase()
        {

        }


        /// <summary>
        /// 把XML数据文件读入到DataSet中
        /// </summary>
        public void Open()
        {
            try
            {
                // Each Open call replaces the DataSet, so unsaved changes and the previously
                // loaded rows are dropped.
                myDs = new System.Data.DataSet();
                using (FileStream myFileStream = new FileStream(
                strDataFile, FileMode.Open
                , FileAccess.Read, FileShare.ReadWrite))
                {
                    myDs.ReadXml(strDataFile);

                    //使用扩展属性记录XML数据文件的路径
                    myDs.ExtendedProperties.Add("source", strDataFile);
                    myFileStream.Close();
                }

            }
            catch (Exception ex)
            {
                // On failure the method returns normally, and myDs may have no tables.
                XmlLog xl = new XmlLog();
                xl.StrUser = "系统";
                xl.StrDepartment = "读取XML数据";
                xl.StrFileName = "Com.Valnotra.Tools.XmlDataBase";
                xl.StrDescription = ex.Message;
                xl.WriteLog();
            }
        }

        private bool Save()
        {
            try
            {
                // Writes the schema into the data file, so a later ReadXml rebuilds the columns
                // even when no rows remain.
                myDs.WriteXml(strDataFile, XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception ex)
            {
                XmlLog xl = new XmlLog();
                xl.StrUser = "系统";
                xl.StrDepartment = "保存XML数据";
                xl.StrFileName = "Com.Valnotra.Tools.XmlDataBase";
                xl.StrDescription = ex.Message;
                xl.WriteLog();
                return false;
            }
        }

        /// <summary>
        /// 用视图的形式返回XML数据结果集,这有利于数据绑定
        /// </summary>
        /// <returns></returns>
        public DataView SelectView()
        {
            // Loads lazily; the filter is applied only when set, and a null sort leaves the rows
            // unsorted.
            if (myDs == null) Open();//如果数据还没有载入，读入数据
            if (myDs.Tables.Count == 0) return new DataView();

            DataView myDV;
            myDV = new DataView(myDs.Tables[0]);
            //赋予过滤条件
            if (strFilter != null) myDV.RowFilter = strFilter;
            //赋予排序条件
            myDV.Sort = strSort;


            return myDV;

        }

        /// <summary>
        /// 用行的形式返回XML数据结果集
        /// </summary>
        /// <returns></returns>
        public DataRow[] SelectRows()
        {
            if (myDs == null) Open();//如果数据还没有载入，读入数据
            if (myDs.Tables.Count == 0) return new DataRow[0];

            DataRow[] rows;
            // A null or empty filter makes Select return every row except deleted ones.
            rows = myDs.Tables[0].Select(strFilter);


            return rows;
        }


        /// <summary>
        /// 在XML数据文件中插入新的记录
        /// </summary>
        /// <returns></returns>
        public bool Insert()
        {
            if (myDs == null) Open();
            // With no table loaded, the method first builds the file from the template.
            if (myDs.Tables.Count == 0 && !Create()) return false;
            try
            {
                DataRow r;
                r = myDs.Tables[0].NewRow();

                //依次插入所有字段数据
                for (int j = 0; j < strFields.Length; j++)
                {
                    // Fields map to data by position; if strData is shorter than strFields, the
                    // exception is caught and the method returns false.
                    r[strFields[j]] = strData[j];
                }
                myDs.Tables[0].Rows.Add(r);
                return Save();
            }
            catch (Exception ex)
            {
                XmlLog xl = new XmlLog();
                xl.StrUser = "系统";
                xl.StrDepartment = "写入XML数据";
                xl.StrFileName = "Com.Valnotra.Tools.XmlDataBase";
                xl.StrDescription = ex.Message;
                xl.WriteLog();
                return false;

            }

        }

        /// <summary>
        /// 更改XML数据
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            if (myDs == null) Open();
            try
            {
                DataRow[] r;
                // Every row matching the filter gets every field overwritten with the same strData
                // values.
                r = myDs.Tables[0].Select(strFilter);
                for (int i = 0; i < r.Length; i++)
                {
                    for (int j = 0; j < strFields.Length; j++)
                        r[i][strFields[j]] = strData[j];

                }
                return Save();

            }
            catch (Exception ex)
            {
                XmlLog xl = new XmlLog();
                xl.StrUser = "系统";
                xl.StrDepartment = "更新XML数据";
                xl.StrFileName = "Com.Valnotra.Tools.XmlDataBase";
                xl.StrDescription = ex.Message;
                xl.WriteLog();
                return false;

            }

        }

        /// <summary>
        /// 删除XML数据
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            if (myDs == null) Open();
            try
            {
                DataRow[] r;
                r = myDs.Tables[0].Select(strFilter);
                foreach (DataRow row in r)
                {
                    // Marks the row as deleted; Select stops returning it and WriteXml leaves it
                    // out of the file, so Delete followed by Insert replaces the row.
                    row.Delete();
                }

                return Save();

            }
            catch (Exception ex)
            {
                XmlLog xl = new XmlLog();
                xl.StrUser = "系统";
                xl.StrDepartment = "删除XML数据";
                xl.StrFileName = "Com.Valnotra.Tools.XmlDataBase";
                xl.StrDescription = ex.Message;
                xl.WriteLog();
                return false;

            }

        }


        public void createb()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            xmlDoc.Load("bookstore.xml");

            XmlNode root = xmlDoc.SelectSingleNode("bookstore");
            XmlElement xe1 = xmlDoc.CreateElement("book");
            xe1.SetAttribute("genre", "陈明");
            xe1.SetAttribute("ISBN", "2-3631-4");
            XmlElement xesub1 = xmlDoc.CreateElement("title");
            xesub1.InnerText = "CS从入门到精通";
            xe1.AppendChild(xesub1);
            XmlElement xesub2 = xmlDoc.CreateElement("author");
            xesub2.InnerText = "刘强";
            xe1.AppendChild(xesub2);
            XmlElement xesub3 = xmlDoc.CreateElement("price");
            xesub3.InnerText = "58.3";
            xe1.AppendChild(xesub3);
            root.AppendChild(xe1);
            xmlDoc.Save("bookstore.xml");

        }



        /// <summary>
        /// 按模板文件创建XML数据表
        /// </summary>
        /// <returns></returns>
        public bool Create()
        {
            // Replaces any loaded data with empty tables defined by the template, then writes them
            // to strDataFile.
            myDs = new DataSet();
            myDs.ReadXmlSchema(strTemplateFile);
            return Save();


        }


        /// <summary>
        /// 清空XML DataSet 对象
        /// </summary>
        public void Clear()
        {
            if (myDs != null)
            {
                myDs.Dispose();
                myDs = null;
            }
        }
    }
}
