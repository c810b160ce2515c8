// Runs the programs' own code in the test host as the programs run it: from their output folder
// (this folder, where the build copies them and their files), on the files they ship, with the
// trial started today and not registered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Harness
{
    public static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(Harness).Assembly.CodeBase).LocalPath);
    public static readonly string Root = FindRoot();
    public static readonly string XspSet = Path.Combine(Folder, "ini", "xspSet.ini");
    public static readonly string Database = Path.Combine(Folder, "data", "maindb.mdb");
    public static readonly string ClockSet = Path.Combine(Folder, "NetTalkSet.ini");

    [DllImport("__Internal")]
    static extern void mono_runtime_set_main_args(int argc, string[] argv);

    static Harness()
    {
        // Mono's Application.StartupPath is the folder of argv[0]: the program's own exe, here.
        mono_runtime_set_main_args(1, new[] { Path.Combine(Folder, "norneto.exe") });
        Environment.CurrentDirectory = Folder;
    }

    static string FindRoot()
    {
        string dir = Folder;
        while (!File.Exists(Path.Combine(dir, "Suite.sln")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }

    /// <summary>
    /// The shipped settings, captions and database, the clock started from the ini only when asked, the
    /// display window away from the pointer (the screen's centre), the trial begun today.
    /// </summary>
    public static void Reset()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            form.Dispose();
        File.Copy(Path.Combine(Root, "norneto", "ini", "xspSet.ini"), XspSet, true);
        File.Copy(Path.Combine(Root, "NetTalk", "NetTalkSet.ini"), ClockSet, true);
        File.Delete(Path.Combine(Folder, "ini", "zm.xml"));
        File.Delete(Database);
        using (SqliteConnection connection = Open())
        using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.Combine(Root, "norneto", "data", "maindb.sql")), connection))
            command.ExecuteNonQuery();
        var ini = new norneto.Ini(XspSet);
        ini.IniWriteValue("main", "开始时启动时钟", "f");
        ini.IniWriteValue("main", "LocationX", "700");
        RegistryKey key = Trial();
        key.SetValue("start", DateTime.Now.ToString("yyyy年MM月dd日"));
        key.DeleteValue("大屏显示程序注册码", false);
    }

    public static RegistryKey Trial()
    {
        return Registry.LocalMachine.OpenSubKey("Software", true).CreateSubKey("大屏显示程序");
    }

    public static SqliteConnection Open()
    {
        SqliteConnection connection = new SqliteConnection("Data Source=" + Database);
        connection.Open();
        return connection;
    }

    /// <summary>
    /// A caption store on file, with the program's schema and fields.
    /// </summary>
    public static norneto.XmlDataBase Store(string file)
    {
        norneto.XmlDataBase xd = new norneto.XmlDataBase();
        xd.StrDataFile = file;
        xd.StrTemplateFile = Path.Combine(Folder, "ini", "zm.xsd");
        xd.StrFields = new string[] { "ZMName", "ZMNR", "backcolor", "forecolor", "font", "time", "YDFS" };
        return xd;
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
    }

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    /// <summary>
    /// Runs the message loop until the condition holds or the time is up; returns the condition.
    /// </summary>
    public static bool PumpUntil(Func<bool> condition, int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return condition();
    }

    public static void Pump(int milliseconds)
    {
        PumpUntil(() => false, milliseconds);
    }

    /// <summary>
    /// When a window whose type is named typeName opens (a modal dialog or a message box), act on it.
    /// </summary>
    public static void WhenShown(string typeName, Action<Form> act)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
            if (form == null)
                return;
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    /// <summary>
    /// Clicks the button with this text among the form's controls.
    /// </summary>
    public static void Click(Control parent, string text)
    {
        Find<Button>(parent, b => b.Text == text).PerformClick();
    }

    public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
    {
        foreach (Control control in parent.Controls)
        {
            T found = control as T;
            if (found != null && match(found))
                return found;
            found = Find(control, match);
            if (found != null)
                return found;
        }
        return null;
    }

    [DllImport("libc")]
    static extern int dup(int fd);
    [DllImport("libc")]
    static extern int dup2(int fd, int fd2);
    [DllImport("libc")]
    static extern int open(string path, int flags, int mode);
    [DllImport("libc")]
    static extern int close(int fd);

    /// <summary>
    /// What native code writes to standard error while act runs (the Windows API stand-ins report there).
    /// </summary>
    public static string NativeErrors(Action act)
    {
        string file = Path.GetTempFileName();
        int saved = dup(2);
        int fd = open(file, 1 | 0x200, 0);
        dup2(fd, 2);
        close(fd);
        try
        {
            act();
        }
        finally
        {
            dup2(saved, 2);
            close(saved);
        }
        string text = File.ReadAllText(file);
        File.Delete(file);
        return text;
    }
}
