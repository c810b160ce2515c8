/*
 * Drives the main display window end to end through a shared Harness: each test writes settings,
 * trial values or caption records first, then builds and shows a fresh form with Start, pumps the
 * message loop until a condition holds, and reads private members by name. Modal dialogs are
 * answered by handlers registered with Harness.WhenShown before the menu click that opens them.
 * Results are checked on the live controls, in the settings file read through ini, in the SQLite
 * tables and in the caption store. Several tests open a second form to prove that changes survive
 * a restart.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using norneto;
using Xunit;

public class DisplayTests
{
    /// <summary>
    /// Points at the settings file the form reads at start-up, so values written here must come
    /// before Start to take effect.
    /// </summary>
    readonly Ini ini = new Ini(Harness.XspSet);

    public DisplayTests()
    {
        // xUnit builds a new instance for every test, so this reset runs before each one.
        Harness.Reset();
    }

    static mainform Start()
    {
        mainform form = new mainform();
        form.Show();
        // Pumps for 200 ms so the form's load handlers and first timer ticks run before the caller
        // inspects it. The caller owns the form and disposes it with using.
        Harness.Pump(200);
        return form;
    }

    /// <summary>
    /// Shows the first table at once, as the display cycle's first tick does.
    /// </summary>
    static void ShowFirstTable(mainform form)
    {
        // Sets the private table index to 0 before the reload, so the first configured table is
        // the one shown.
        Harness.Set(form, "SJBcurrent", 0);
        form.reSetdataV2(true);
    }

    static void Click(mainform form, string item)
    {
        Harness.Get<ToolStripMenuItem>(form, item).PerformClick();
    }

    static void Caption(string name, string text, string timeOrMode)
    {
        // The caption store lives in ini/zm.xml under the harness folder; it is created only when
        // missing, so later calls add records to the same file.
        XmlDataBase xd = Harness.Store(Path.Combine(Harness.Folder, "ini", "zm.xml"));
        if (!File.Exists(xd.StrDataFile))
            xd.Create();
        // The seven fields are name, text, foreground ARGB, background ARGB, font, "1", and a last
        // field that holds the scroll direction for middle captions or a "True"/"False" time flag
        // for top and bottom ones.
        xd.StrData = new string[] { name, text, Color.White.ToArgb().ToString(), Color.Blue.ToArgb().ToString(), new Font("宋体", 12f).ToString(), "1", timeOrMode };
        xd.Insert();
    }

    static DataGridViewColumn Column(mainform form, string name)
    {
        // Matches on DataPropertyName rather than header text, because the settings test renames
        // headers. Single fails the test if no column or more than one column has that name.
        return Harness.Get<DataGridView>(form, "dataGridView1").Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == name);
    }

    [Fact]
    public void Start_within_the_trial_shows_at_most_two_tables_with_settings_enabled()
    {
        // A third query is configured, yet the assertions expect only the first two table titles,
        // so the extra table is dropped within the trial.
        ini.IniWriteValue("data", "sql2", "select * from 劳动安全");
        using (mainform form = Start())
        {
            Assert.True(Harness.Get<ToolStripMenuItem>(form, "设置ToolStripMenuItem").Enabled);
            Assert.Equal(new[] { "叫班计划表", "行车安全" }, Harness.Get<string[]>(form, "SJB题"));
            string today = Harness.Get<string>(form, "农历");
            // The day is formatted without leading zeros, and the lunar text must equal the form's
            // own lunar class output for today.
            Assert.Contains(DateTime.Now.ToString("yyyy年M月d日"), today);
            Assert.Contains(new 农历类().日期(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day), today);
        }
    }

    [Theory]
    [InlineData(null, 0, true)]      // first run: the trial starts today
    [InlineData(40, 40, false)]      // 30 days past the start: 设置 is disabled
    [InlineData(10, 0, true)]        // start and settings file disagree: warned, still limited to two tables
    public void Trial_check_warns_and_limits_by_the_start_date(int? startDaysAgo, int fileDaysAgo, bool settingsEnabled)
    {
        // A null case removes the stored start, which takes the first-run path; otherwise the
        // start is written that many days back with zero-padded month and day.
        if (startDaysAgo == null)
            Harness.Trial().DeleteValue("start", false);
        else
            Harness.Trial().SetValue("start", DateTime.Now.AddDays(-startDaysAgo.Value).ToString("yyyy年MM月dd日"));
        // The settings file's write time is moved back as well, so the start value and the file
        // age can agree (40/40) or differ (10/0).
        File.SetLastWriteTime(Harness.XspSet, DateTime.Now.AddDays(-fileDaysAgo));
        bool warned = false;
        // Every case expects a message box, which this handler closes with OK so the modal call
        // does not block.
        Harness.WhenShown("MessageBoxForm", box => { warned = true; Harness.Click(box, "OK"); });
        using (mainform form = Start())
        {
            Assert.True(warned);
            Assert.Equal(settingsEnabled, Harness.Get<ToolStripMenuItem>(form, "设置ToolStripMenuItem").Enabled);
            // In every case the table list is cut to two entries, whatever the state of the
            // settings item.
            Assert.Equal(2, Harness.Get<string[]>(form, "SJB").Length);
            string start = (string)Harness.Trial().GetValue("start");
            // On first run the start is written as today; in the other cases it must be left
            // unchanged.
            Assert.Equal(startDaysAgo == null ? DateTime.Now.ToString("yyyy年MM月dd日") : DateTime.Now.AddDays(-startDaysAgo.Value).ToString("yyyy年MM月dd日"), start);
        }
    }

    [Fact]
    public void Display_cycle_steps_through_each_table_then_the_captions_and_again()
    {
        // Both table sections get time=1 before the form is built, since Start creates a new form
        // that reads these values.
        ini.IniWriteValue("sql0.叫班计划表main", "time", "1");
        ini.IniWriteValue("sql1.行车安全main", "time", "1");
        Caption("字幕0", "安全生产", "向内收宿");
        Exception thrown = null;
        // Keeps only the first exception raised on the UI thread; the handler is attached before
        // Start and removed after disposal, so errors in timer ticks fail the test at the end.
        System.Threading.ThreadExceptionEventHandler record = (sender, e) => thrown = thrown ?? e.Exception;
        Application.ThreadException += record;
        using (mainform form = Start())
        {
            Label title = Harness.Get<Label>(form, "label表题");
            BindingSource rows = Harness.Get<BindingSource>(form, "dataSource2");
            int lastRow = -1;
            // While the first table is titled, the highest binding position is recorded; the wait
            // ends when the title switches to the second table.
            Assert.True(Harness.PumpUntil(() => { if (title.Text == "叫班计划表") lastRow = Math.Max(lastRow, rows.Position); return title.Text == "行车安全"; }, 15000));
            // The first table was stepped through to position 4, its fifth row, before the switch;
            // 110 then checks that the second table's binding holds 3 rows.
            Assert.Equal(4, lastRow);
            Assert.Equal(3, rows.Count);
            // The caption phase has begun once StrData[1] carries the caption text, and the grid
            // stays hidden during it.
            Assert.True(Harness.PumpUntil(() => Harness.Get<string[]>(form, "StrData")[1] == "安全生产", 15000));
            Assert.False(Harness.Get<DataGridView>(form, "dataGridView1").Visible);
            // The cycle wraps round: the first table returns with the grid shown again.
            Assert.True(Harness.PumpUntil(() => title.Text == "叫班计划表" && Harness.Get<DataGridView>(form, "dataGridView1").Visible, 15000));
        }
        Application.ThreadException -= record;
        Assert.Null(thrown);
    }

    [Fact]
    public void Safety_days_are_written_for_every_row_from_its_start_date()
    {
        // Starting and disposing the form alone is enough to fill in the safety-day column checked
        // below.
        using (Start())
        {
        }
        using (SqliteConnection connection = Harness.Open())
        {
            foreach (string table in new[] { "行车安全", "劳动安全" })
                using (SqliteCommand command = new SqliteCommand("select 起始日期, 安全天 from " + table, connection))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    int n = 0;
                    for (; reader.Read(); n++)
                    {
                        DateTime start = reader.GetDateTime(0);
                        // Year, month and day are not padded; a row that started 10 days ago must
                        // read "... 日起  至今 10 天".
                        Assert.Equal(start.Year + " 年 " + start.Month + " 月 " + start.Day + " 日起  至今 " + (DateTime.Now - start).Days + " 天", reader.GetString(1));
                    }
                    // Requires at least two rows per table, so an empty table cannot pass.
                    Assert.True(n > 1);
                }
        }
    }

    [Fact]
    public void Top_caption_scrolls_with_date_lunar_date_and_time_when_its_time_flag_is_set()
    {
        // The last field is "True" for the top caption and "False" for the bottom one, which turns
        // the appended date and time on only for the top.
        Caption("顶端字幕", "欢迎光临", "True");
        Caption("底端字幕", "注意安全", "False");
        using (mainform form = Start())
        {
            Label top = Harness.Get<Label>(form, "toplabel");
            Label bottom = Harness.Get<Label>(form, "botlabel");
            Assert.True(Harness.Get<Panel>(form, "toppanel").Visible);
            int x = top.Left;
            // Scrolling is shown by the label leaving its first x position, and the time is
            // appended once the text contains 当前时间:.
            Assert.True(Harness.PumpUntil(() => top.Text.Contains("当前时间:") && top.Left != x, 3000));
            Assert.StartsWith("欢迎光临  今天是:" + DateTime.Now.ToString("yyyy年M月d日 "), top.Text);
            Assert.Contains("农历", top.Text);
            Assert.Equal("注意安全", bottom.Text);
        }
    }

    [Theory]
    [InlineData("自上而下")]
    [InlineData("自下而上")]
    [InlineData("自左向右")]
    [InlineData("自右向左")]
    [InlineData("向外扩展")]
    [InlineData("向内收宿")]
    public void Middle_caption_moves_over_the_window_and_hands_back_to_the_tables(string mode)
    {
        // The window size is written before Start, so the form opens at 300×200 and the caption's
        // path is limited to that area.
        ini.IniWriteValue("main", "winSize.Width", "300");
        ini.IniWriteValue("main", "winSize.Height", "200");
        Caption("字幕0", "安全生产", mode);
        using (mainform form = Start())
        {
            // Forces caption slot 0 and starts it directly rather than waiting for the display
            // cycle to reach it.
            Harness.Set(form, "ZMcurrent", 0);
            Harness.Call(form, "enableNextMidZM");
            Assert.Equal(mode, Harness.Get<string[]>(form, "StrData")[6]);
            Assert.False(Harness.Get<DataGridView>(form, "dataGridView1").Visible);
            int x = Harness.Get<int>(form, "midX"), y = Harness.Get<int>(form, "midY");
            float size = Harness.Get<float>(form, "fontSize");
            Harness.Pump(300);
            // Some modes move the caption and others change its font size, so a change in any one
            // of the three values counts as movement.
            Assert.True(x != Harness.Get<int>(form, "midX") || y != Harness.Get<int>(form, "midY") || size != Harness.Get<float>(form, "fontSize"));
            // A ZMcurrent of -1 marks the hand-back, after which the grid must be visible again.
            Assert.True(Harness.PumpUntil(() => Harness.Get<int>(form, "ZMcurrent") == -1, 15000));
            Assert.True(Harness.Get<DataGridView>(form, "dataGridView1").Visible);
        }
    }

    [Fact]
    public void Table_settings_change_the_columns_at_once_and_after_a_restart()
    {
        using (mainform form = Start())
        {
            ShowFirstTable(form);
            // Registered before the click because the dialog is modal; the handler runs while the
            // click is still in progress.
            Harness.WhenShown("setform", set =>
            {
                Assert.Equal(new[] { "车次", "机车号", "司机", "叫班时间", "出勤时间", "备注" }, Harness.Get<ComboBox>(set, "comboBox1").Items.Cast<string>());
                // Each edit applies to the column selected just before it: 0 gets centred, 2 a new
                // header, width and alignment, 5 is hidden, and 3 gets the short-time format.
                Harness.Get<ComboBox>(set, "comboBox1").SelectedIndex = 0;
                Harness.Get<ComboBox>(set, "对齐comboBox").Text = "居中";
                Harness.Get<ComboBox>(set, "comboBox1").SelectedIndex = 2;
                Harness.Get<TextBox>(set, "columnBT").Text = "司机姓名";
                Harness.Get<TextBox>(set, "columnWidth").Text = "90";
                Harness.Get<ComboBox>(set, "对齐comboBox").Text = "居中";
                Harness.Get<ComboBox>(set, "comboBox1").SelectedIndex = 5;
                Harness.Get<CheckBox>(set, "columnVisable").Checked = false;
                Harness.Get<ComboBox>(set, "comboBox1").SelectedIndex = 3;
                // The short-time box is expected to be enabled for column 3, which holds times.
                Assert.True(Harness.Get<CheckBox>(set, "转换为短时间checkBox1").Enabled);
                Harness.Get<CheckBox>(set, "转换为短时间checkBox1").Checked = true;
                Harness.Get<CheckBox>(set, "表格线checkBox").Checked = false;
                set.Close();
            });
            Click(form, "表格设置ToolStripMenuItem");
            // After the dialog closes, the grid already shows the edits without a reload.
            Assert.Equal("司机姓名", Column(form, "司机").HeaderText);
            Assert.Equal(90, Column(form, "司机").Width);
            Assert.Equal(DataGridViewContentAlignment.MiddleCenter, Column(form, "司机").DefaultCellStyle.Alignment);
            // Turning on the short-time option gives the column the format HH:mm.
            Assert.Equal("HH:mm", Column(form, "叫班时间").DefaultCellStyle.Format);
            Assert.DoesNotContain(Harness.Get<DataGridView>(form, "dataGridView1").Columns.Cast<DataGridViewColumn>(), c => c.DataPropertyName == "备注");
            Assert.Equal(DataGridViewCellBorderStyle.None, Harness.Get<DataGridView>(form, "dataGridView1").CellBorderStyle);
        }
        // A second form reads the saved settings, proving that the header, width and gridlines
        // were stored.
        using (mainform form = Start())
        {
            ShowFirstTable(form);
            Assert.Equal("司机姓名", Column(form, "司机").HeaderText);
            Assert.Equal(90, Column(form, "司机").Width);
            Assert.Equal(DataGridViewCellBorderStyle.None, Harness.Get<DataGridView>(form, "dataGridView1").CellBorderStyle);
            // Opening the settings again keeps the first column's alignment.
            Harness.WhenShown("setform", set => set.Close());
            Click(form, "表格设置ToolStripMenuItem");
            Assert.Equal(DataGridViewContentAlignment.MiddleCenter, Column(form, "车次").DefaultCellStyle.Alignment);

            // The table cannot be read when the settings open: the error is shown and the dialog stays usable.
            Exception thrown = null;
            // Renaming the table makes reading it fail, which brings up an error box before the
            // dialog opens.
            Rename("叫班计划表", "叫班计划表x");
            Harness.WhenShown("MessageBoxForm", box =>
            {
                Harness.Click(box, "OK");
                // This handler is nested, so it is registered only after the error box is
                // dismissed and catches the dialog that follows.
                Harness.WhenShown("setform", set =>
                {
                    // Toggling a column setting must not throw even though the table could not be
                    // read; the table is renamed back before the dialog closes.
                    thrown = Record.Exception(() => Harness.Get<CheckBox>(set, "columnVisable").Checked ^= true);
                    Rename("叫班计划表x", "叫班计划表");
                    set.Close();
                });
            });
            Click(form, "表格设置ToolStripMenuItem");
            Assert.Null(thrown);
        }
    }

    static void Rename(string table, string name)
    {
        // The table names are joined straight into the SQL text, so this helper is only for the
        // fixed names the tests pass.
        using (SqliteConnection connection = Harness.Open())
        using (SqliteCommand command = new SqliteCommand("alter table " + table + " rename to " + name, connection))
            command.ExecuteNonQuery();
    }

    [Fact]
    public void Caption_settings_save_a_caption_that_the_window_then_scrolls()
    {
        Caption("字幕0", "安全生产", "自右向左");
        using (mainform form = Start())
        {
            Harness.WhenShown("AddZM", zm =>
            {
                // The slot list has 12 entries.
                Assert.Equal(12, ((AddZM)zm).comboBoxZM.Items.Count);
                // A stored slot opens with its own interval, font and direction, not the slot shown before.
                ((AddZM)zm).comboBoxZM.Text = "字幕0";
                Assert.Equal("1", Harness.Get<NumericUpDown>(zm, "timeBox").Text);
                Assert.Equal(12f, Harness.Get<TextBox>(zm, "NRBox").Font.Size);
                Assert.Equal("自右向左", ((AddZM)zm).ydfscombobox.Text);
                ((AddZM)zm).comboBoxZM.Text = "顶端字幕";
                Harness.Get<TextBox>(zm, "NRBox").Text = "今日天气晴";
                Harness.Click(zm, "保存");
                Harness.Click(zm, "关闭");
            });
            Click(form, "字幕设置ToolStripMenuItem");
            Assert.True(Harness.Get<Panel>(form, "toppanel").Visible);
            Assert.Equal("今日天气晴", Harness.Get<Label>(form, "toplabel").Text);
        }
        // Read after the form is disposed, to show the text was written to the caption store file.
        Assert.Contains("今日天气晴", File.ReadAllText(Path.Combine(Harness.Folder, "ini", "zm.xml")));
    }

    [Fact]
    public void Options_toggle_and_are_kept_and_the_clock_starts_when_set()
    {
        ini.IniWriteValue("main", "开始时启动时钟", "t");
        // Records the ids of clock processes already running, so the wait counts only a new one
        // and the cleanup kills only new ones.
        int[] running = ClockProcesses().Select(p => p.Id).ToArray();
        using (mainform form = Start())
        {
            Assert.True(Harness.PumpUntil(() => ClockProcesses().Any(p => !running.Contains(p.Id)), 5000));
            Click(form, "表格居中显示ToolStripMenuItem");
            // Each toggle is written straight to the settings file as "t" or "f".
            Assert.Equal("t", ini.IniReadValue("main", "表格居中显示"));
            Click(form, "显示窗口标题ToolStripMenuItem");
            Assert.Equal("f", ini.IniReadValue("main", "显示窗口标题"));
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            Click(form, "前端显示ToolStripMenuItem");
            Assert.True(form.TopMost);
            Assert.Equal("t", ini.IniReadValue("main", "前端显示"));
            // After the position lock, turning the title back on still restores a Sizable border
            // and the window caption.
            Click(form, "锁定窗口位置ToolStripMenuItem");
            Click(form, "显示窗口标题ToolStripMenuItem");
            Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
            Assert.Equal("大屏显示程序", form.Text);
        }
        foreach (Process clock in ClockProcesses().Where(p => !running.Contains(p.Id)))
            clock.Kill();
    }

    static Process[] ClockProcesses()
    {
        return Process.GetProcesses().Where(p =>
        {
            // Matches processes by their /proc command line, so this helper works only where
            // procfs exists; any process whose file cannot be read is skipped.
            try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains("clock.exe"); }
            catch (Exception) { return false; }
        }).ToArray();
    }

    [Fact]
    public void Refresh_speed_and_the_mouse_over_the_grid_set_the_stepping_timer()
    {
        using (mainform form = Start())
        {
            ShowFirstTable(form);
            Timer timer = Harness.Get<Timer>(form, "MainTimer");
            // The speed items set the timer interval: 4x gives 250 ms and 2x gives 500 ms.
            Click(form, "toolStripMenuItem４倍速");
            Assert.Equal(250, timer.Interval);
            Assert.True(timer.Enabled);
            DataGridView grid = Harness.Get<DataGridView>(form, "dataGridView1");
            // The protected mouse handlers are called directly, so no real pointer is needed:
            // entering the grid stops the timer and leaving starts it again.
            Harness.Call(grid, "OnMouseEnter", EventArgs.Empty);
            Assert.False(timer.Enabled);
            Harness.Call(grid, "OnMouseLeave", EventArgs.Empty);
            Assert.True(timer.Enabled);
            Click(form, "ToolStripMenuItem暂停");
            // While paused, leaving the grid must not restart the timer.
            Harness.Call(grid, "OnMouseLeave", EventArgs.Empty);
            Assert.False(timer.Enabled);
            Click(form, "ToolStripMenuItem２倍速");
            Assert.Equal(500, timer.Interval);
        }
    }

    [Fact]
    public void Registration_shows_the_machine_code_and_stores_the_code_entered_which_is_checked()
    {
        HardwareInfo hardware = new HardwareInfo();
        // The CPU id must be 16 uppercase hex characters.
        Assert.Matches("^[0-9A-F]{16}$", hardware.GetCpuID());
        using (mainform form = Start())
        {
            Harness.WhenShown("Frm注册", reg =>
            {
                // The machine code shown is the CPU id and the disk id joined by one space.
                Assert.Equal(hardware.GetCpuID() + " " + hardware.GetHardDiskID(), Harness.Get<TextBox>(reg, "textBox机器码").Text);
                Harness.Get<TextBox>(reg, "textBox注册码").Text = "0123456789ABCDEF";
                Harness.Click(reg, "注册");
            });
            Click(form, "注册ToolStripMenuItem");
            Assert.Equal("0123456789ABCDEF", Harness.Trial().GetValue("大屏显示程序注册码"));
            // The entered code is stored as it is, but the check on it returns false.
            Assert.False((bool)Harness.Call(form, "注册"));
        }
    }

    [Fact]
    public void Help_file_ships_beside_the_program()
    {
        byte[] chm = File.ReadAllBytes(Path.Combine(Harness.Folder, "大屏显示程序操作说明.CHM"));
        // "ITSF" is the signature at the start of a compiled HTML Help file.
        Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(chm, 0, 4));
    }

    [Fact]
    public void About_shows_the_program_name_and_version()
    {
        using (mainform form = Start())
        {
            string text = null;
            Harness.WhenShown("AboutForm", about => { text = Harness.Get<Label>(about, "labelName").Text; Harness.Click(about, "确定"); });
            Click(form, "关于ToolStripMenuItem");
            Assert.Equal("大屏显示程序\n\n版本 1.0.0", text);
        }
    }

    [Fact]
    public void Close_saves_position_and_size_and_column_changes_are_saved()
    {
        using (mainform form = Start())
        {
            ShowFirstTable(form);
            Column(form, "机车号").Width = 120;
            // Changing a width saves it at once under the table and column section, key 宽度.
            Assert.Equal("120", ini.IniReadValue("sql0.叫班计划表.机车号", "宽度"));
            Column(form, "车次").DisplayIndex = 2;
            foreach (DataGridViewColumn column in Harness.Get<DataGridView>(form, "dataGridView1").Columns)
                Assert.Equal(column.DisplayIndex.ToString(), ini.IniReadValue("sql0.叫班计划表." + column.DataPropertyName, "顺号"));
            Assert.NotEqual("0", ini.IniReadValue("sql0.叫班计划表.车次", "顺号"));
            form.Location = new Point(710, 30);
            form.Size = new Size(420, 330);
            // Closing through the menu writes the window's location and size, which are read back
            // after disposal.
            Click(form, "关闭ToolStripMenuItem");
            Assert.True(form.IsDisposed || !form.Visible);
        }
        Assert.Equal("710", ini.IniReadValue("main", "LocationX"));
        Assert.Equal("30", ini.IniReadValue("main", "LocationY"));
        Assert.Equal("420", ini.IniReadValue("main", "winSize.Width"));
        Assert.Equal("330", ini.IniReadValue("main", "winSize.Height"));
    }
}
