/*
 * Tests the program's helper classes one at a time: the XML caption store and its error log, the
 * bookstore sample, window capture, the lunar date class and the INI reader. Each test builds its
 * own files in the temp folder or the working directory and deletes them, and the constructor
 * resets the shared harness before each test.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using norneto;
using Xunit;

public class ProgramClassesTests
{
    public ProgramClassesTests()
    {
        Harness.Reset();
    }

    [Fact]
    public void XmlDataBase_creates_from_the_schema_and_inserts_selects_updates_and_deletes_rows()
    {
        // A GUID in the name gives each run its own store file.
        string file = Path.Combine(Path.GetTempPath(), "zm-" + Guid.NewGuid() + ".xml");
        XmlDataBase xd = Harness.Store(file);
        Assert.True(xd.Create());
        foreach (string name in new[] { "字幕0", "字幕1" })
        {
            xd.StrData = new string[] { name, "内容" + name, "-1", "-16777216", "font", "5", "自上而下" };
            Assert.True(xd.Insert());
        }
        // A fresh store re-reads the file, so the lookup proves the inserts were saved.
        xd = Harness.Store(file);
        // The filter and sort strings use DataTable expression syntax on the column names ZMName,
        // ZMNR and YDFS.
        xd.StrFilter = "ZMName='字幕1'";
        Assert.Equal("内容字幕1", xd.SelectRows()[0]["ZMNR"]);
        xd.StrFilter = null;
        xd.StrSort = "ZMName DESC";
        Assert.Equal("字幕1", xd.SelectView()[0]["ZMName"]);
        // Update and Delete act on the rows that match the current filter, so the filter is set
        // before each of them.
        xd.StrFilter = "ZMName='字幕0'";
        xd.StrData = new string[] { "字幕0", "新内容", "-1", "-16777216", "font", "5", "自左向右" };
        Assert.True(xd.Update());
        xd = Harness.Store(file);
        xd.StrFilter = "ZMName='字幕0'";
        Assert.Equal("自左向右", xd.SelectRows()[0]["YDFS"]);
        Assert.True(xd.Delete());
        xd.Open();
        // After deleting 字幕0, one row is left: 字幕1.
        Assert.Equal(1, xd.MyDs.Tables[0].Rows.Count);
        xd.Clear();
        File.Delete(file);

        // The first Insert into a store with no file yet makes the file and keeps the record.
        string[] record = new string[] { "字幕2", "第一条", "-1", "-16777216", "font", "5", "自上而下" };
        xd = Harness.Store(file);
        xd.StrData = record;
        Assert.True(xd.Insert());
        Assert.Equal("第一条", Harness.Store(file).SelectRows()[0]["ZMNR"]);
        File.Delete(file);

        // A store that cannot be written reports failure and logs why.
        Directory.CreateDirectory("c:");
        File.WriteAllText("c:/log.config", "<Logs></Logs>");
        // A folder path cannot be written as a file, so Insert returns false and a log entry with
        // Department 保存XML数据 is added.
        xd = Harness.Store(Path.GetTempPath());
        xd.StrData = record;
        Assert.False(xd.Insert());
        XmlDocument log = new XmlDocument();
        log.Load("c:/log.config");
        Assert.NotNull(log.SelectSingleNode("/Logs/Log[Department='保存XML数据']"));
    }

    [Fact]
    public void XmlDataBase_createb_adds_a_book_to_the_bookstore()
    {
        File.WriteAllText("bookstore.xml", "<bookstore></bookstore>");
        new XmlDataBase().createb();
        XmlDocument doc = new XmlDocument();
        doc.Load("bookstore.xml");
        Assert.Equal("CS从入门到精通", doc.SelectSingleNode("/bookstore/book[@ISBN='2-3631-4']/title").InnerText);
        File.Delete("bookstore.xml");
    }

    [Fact]
    public void XmlLog_appends_an_entry_to_the_log_file()
    {
        Directory.CreateDirectory("c:");
        File.WriteAllText("c:/log.config", "<Logs></Logs>");
        XmlLog log = new XmlLog();
        log.StrUser = "系统";
        log.StrDepartment = "读取XML数据";
        log.StrFileName = "XmlDataBase";
        log.StrDescription = "找不到文件";
        log.WriteLog();
        XmlDocument doc = new XmlDocument();
        doc.Load("c:/log.config");
        Assert.Equal("找不到文件", doc.SelectSingleNode("/Logs/Log/Description").InnerText);
        Assert.Equal("系统", doc.SelectSingleNode("/Logs/Log/User").InnerText);
    }

    [Fact]
    public void ScreenImage_copies_the_window_s_pixels_into_a_bitmap_of_the_asked_size()
    {
        using (Form form = new Form { FormBorderStyle = FormBorderStyle.None, BackColor = Color.Red, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 200, 120) })
        {
            form.Show();
            Harness.Pump(300);
            // Captures a 60×40 area starting 10 px inside the window; pixels (5,5) and (55,35)
            // both lie within the red form.
            using (Bitmap image = (Bitmap)ScreenImage.GetScreenshot(form.Handle, new Point(10, 10), new Size(60, 40)))
            {
                Assert.Equal(new Size(60, 40), image.Size);
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(55, 35).ToArgb());
            }
        }
    }

    [Fact]
    public void Lunar_date_names_month_day_and_leap_month()
    {
        农历类 lunar = new 农历类();
        Assert.Equal("农历正月初一", lunar.日期(2024, 2, 10));
        Assert.Equal("农历闰二月初一", lunar.日期(2023, 3, 22));
        Assert.Equal("农历三月初一", lunar.日期(2023, 4, 20));
        Assert.Equal("农历十二月二十", lunar.日期(2024, 1, 30));
        Assert.Equal("农历十一月廿九", lunar.日期(2026, 1, 17));
    }

    [Fact]
    public void Ini_reads_and_writes_sections_and_keys_and_gives_empty_when_missing()
    {
        string file = Path.Combine(Path.GetTempPath(), "set-" + Guid.NewGuid() + ".ini");
        Ini ini = new Ini(file);
        Assert.Equal("", ini.IniReadValue("main", "name"));
        ini.IniWriteValue("main", "name", "大屏");
        ini.IniWriteValue("data", "sql0", "select * from 表");
        ini.IniWriteValue("main", "显示窗口标题", "t");
        // Writing MAIN/Name replaces main/name, so sections and keys match without regard to case,
        // while the file keeps the spelling first written.
        ini.IniWriteValue("MAIN", "Name", "显示屏");
        Assert.Equal("显示屏", ini.IniReadValue("main", "name"));
        Assert.Equal("t", ini.IniReadValue("main", "显示窗口标题"));
        Assert.Equal("select * from 表", ini.IniReadValue("data", "sql0"));
        // A key exists only in its own section, so name is not found under data.
        Assert.Equal("", ini.IniReadValue("data", "name"));
        Assert.Equal(new[] { "[main]", "name=显示屏", "显示窗口标题=t", "[data]", "sql0=select * from 表" }, File.ReadAllLines(file));
        File.Delete(file);
    }
}
