/*
 * Drives the clock program end to end with xUnit. Each test resets the shared settings through
 * Harness, starts ClockB where needed, and acts as a user would: menu clicks, mouse events, and
 * dialogs answered as they open. The checks cover the windows, the INI file the clock keeps its
 * settings in, and the text that Harness.NativeErrors gathers while an action runs. That text
 * holds lines such as "PlaySound: …" and "ExitWindowsEx: flags n", which stand for sounds and for
 * shutting down or restarting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetTalk;
using NetTalk.clock;
using norneto;
using Xunit;

public class ClockTests
{
    /// <summary>
    /// Points at the file the clock reads and saves, so a test can seed settings before Start and
    /// read back what was saved after the clock closes.
    /// </summary>
    readonly Ini ini = new Ini(Harness.ClockSet);

    public ClockTests()
    {
        // xUnit builds a new instance for each test, so every test begins from the state Reset
        // leaves.
        Harness.Reset();
    }

    static ClockB Start()
    {
        ClockB clock = new ClockB();
        clock.Show();
        // Pumping 200 ms lets the shown window handle its first messages before the test acts on
        // it.
        Harness.Pump(200);
        return clock;
    }

    /// <summary>
    /// Clicks the clock's menu item as the user does: the owner-drawn item in its place.
    /// </summary>
    static void Menu(ClockB clock, string text)
    {
        ContextMenu menu = Harness.Get<ContextMenu>(clock, "popMenu");
        MenuItem item = menu.MenuItems.Cast<MenuItem>().Single(i => i.Text == text);
        // Single fails unless exactly one item has the text, and the type check fails unless that
        // item is owner-drawn as a NiceMenu.
        Assert.IsType<NiceMenu>(item);
        item.PerformClick();
    }

    static Form Open(string typeName)
    {
        // Matches by type name and visibility only, and returns null when no such form is showing.
        return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
    }

    [Fact]
    public void Start_shows_the_ticking_clock_with_its_settings_fading_in_and_close_saves_them()
    {
        using (ClockB clock = Start())
        {
            Label label = Harness.Get<Label>(clock, "label1");
            ClockLib face = Harness.Get<ClockLib>(clock, "clkctrl");
            Assert.Equal(new Size(130, 150), clock.ClientSize);
            Assert.Equal(new Point(1100, 20), clock.Location);
            // The same number must come back as LabelColorOne once the clock has closed.
            Assert.Equal(Color.FromArgb(-8689426).ToArgb(), face.BackColor.ToArgb());
            Assert.Equal(Color.White.ToArgb(), label.ForeColor.ToArgb());
            // The window fades in, so Opacity is polled for up to 5 s until it reaches 0.75.
            Assert.True(Harness.PumpUntil(() => clock.Opacity >= 0.75, 5000));
            DateTime shown = face.Time;
            // The face's time has to move on by more than half a second, which shows the clock
            // ticks; the label then shows the current short time.
            Assert.True(Harness.PumpUntil(() => face.Time > shown.AddMilliseconds(500), 3000));
            Assert.Equal(DateTime.Now.ToShortTimeString(), label.Text);
            // Drag the face by a point 10,10 inside it to 910,50: the window follows and keeps its place.
            Point pointer = Cursor.Position;
            // 1110,30 lies 10,10 inside a window placed at 1100,20.
            Cursor.Position = new Point(1110, 30);
            Harness.Call(face, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Cursor.Position = new Point(910, 50);
            Harness.Call(face, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10, 10, 0));
            // The real pointer is put back before the check, leaving the desktop as it was.
            Cursor.Position = pointer;
            // The window's corner is the cursor less the grab offset: 910−10 = 900 and 50−10 = 40.
            Assert.Equal(new Point(900, 40), clock.Location);
            // Quitting closes the clock, and the saved position and colour are read back after the
            // using block.
            Menu(clock, "退出");
        }
        Assert.Equal("900", ini.IniReadValue("Clock", "LocationX"));
        Assert.Equal("40", ini.IniReadValue("Clock", "LocationY"));
        Assert.Equal("-8689426", ini.IniReadValue("Clock", "LabelColorOne"));
    }

    [Fact]
    public void Menu_items_are_owner_drawn_in_place_with_their_texts()
    {
        using (ClockB clock = Start())
        {
            ContextMenu menu = Harness.Get<ContextMenu>(clock, "popMenu");
            // "-" is the separator line before 退出.
            Assert.Equal(new[] { "时钟设置", "定时任务", "重新启动计算机", "关闭计算机", "隐藏时钟窗口", "关于", "-", "退出" }, menu.MenuItems.Cast<MenuItem>().Select(i => i.Text));
            Assert.All(menu.MenuItems.Cast<MenuItem>(), i => Assert.True(i is NiceMenu && i.OwnerDraw));
        }
    }

    [Fact]
    public void Chimes_play_their_sound_files()
    {
        using (ClockB clock = Start())
        {
            string reported = Harness.NativeErrors(() =>
            {
                // The private chime methods are called by name through Harness.
                Harness.Call(clock, "PlaySoundH");
                Harness.Call(clock, "PlaySoundHH");
            });
            Assert.Contains("PlaySound: sound//SoundH.wav", reported);
            Assert.Contains("PlaySound: sound//SoundHH.wav", reported);
            // The reported paths are relative to the working directory, where both files have to
            // exist.
            Assert.True(File.Exists("sound//SoundH.wav") && File.Exists("sound//SoundHH.wav"));
        }
    }

    [Fact]
    public void Mouse_resting_on_the_clock_speaks_the_time_with_the_chosen_voice()
    {
        // espeak-ng, found first on the PATH, notes its arguments and hands on to the real one.
        string folder = Path.Combine(Path.GetTempPath(), "espeak-" + Guid.NewGuid());
        Directory.CreateDirectory(folder);
        string log = Path.Combine(folder, "arguments");
        File.WriteAllText(Path.Combine(folder, "espeak-ng"), "#!/bin/sh\necho \"$@\" >> " + log + "\nexec /usr/bin/espeak-ng \"$@\"\n");
        // The script must be executable to be run from PATH; waiting for chmod to exit keeps the
        // first call from racing it.
        System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "espeak-ng")).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        // Prepending the folder puts the script ahead of the real program. The finally block
        // restores PATH and deletes the folder even when an assertion fails.
        Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
        try
        {
            using (ClockB clock = Start())
            {
                Harness.Call(Harness.Get<ClockLib>(clock, "clkctrl"), "OnMouseHover", EventArgs.Empty);
                // "-s 175" is rate 0 (175 × 3^0), "-a 100" is volume 100, "-v" names the voice,
                // and "--stdin" means the text arrives on standard input.
                Assert.True(Harness.PumpUntil(() => File.Exists(log) && File.ReadAllText(log).Contains("-s 175 -a 100 -v sit/cmn --stdin"), 5000));
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void Tray_click_shows_the_hidden_clock_and_hides_it_again()
    {
        // Written before Start so that the clock reads it while loading.
        ini.IniWriteValue("Clock", "MouseHave", "False");
        using (ClockB clock = Start())
        {
            Menu(clock, "隐藏时钟窗口");
            Assert.False(clock.Visible);
            // The tray handler is called directly with a left click and a null sender.
            Harness.Call(clock, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(clock.Visible);
            // Once shown from the tray, the clock hides itself again within 8 s.
            Assert.True(Harness.PumpUntil(() => !clock.Visible, 8000));
        }
    }

    [Fact]
    public void Settings_apply_at_once_are_kept_and_cancel_changes_nothing()
    {
        using (ClockB clock = Start())
        {
            // Answers must be registered before Menu opens the dialog, because Menu returns only
            // after the dialog is done.
            Harness.WhenShown("SetupForm", setup =>
            {
                Harness.WhenShown("ColorPicker", picker =>
                {
                    // Each colour's name is drawn in that colour: "Blue" in blue.
                    ListBox list = Harness.Get<ListBox>(picker, "ColorList");
                    // Index 1 is the second colour, which must appear drawn in blue.
                    Rectangle blue = list.GetItemRectangle(1);
                    Assert.True(Harness.PumpUntil(() =>
                    {
                        // Screenshots of the item's rectangle are polled for up to 3 s until some
                        // pixel is strongly blue: B over 200, with R and G under 60.
                        using (Bitmap item = (Bitmap)ScreenImage.GetScreenshot(list.Handle, blue.Location, blue.Size))
                            return Enumerable.Range(0, item.Width * item.Height).Select(i => item.GetPixel(i % item.Width, i / item.Width)).Any(c => c.B > 200 && c.R < 60 && c.G < 60);
                    }, 3000));
                    list.SelectedItem = "Green";
                    Harness.Click(picker, "确定");
                });
                Harness.Click(setup, "背景色");
                Harness.Get<CheckBox>(setup, "chkMouseHave").Checked = false;
                Harness.Get<NumericUpDown>(setup, "numRate").Value = 3;
                ComboBox voices = Harness.Get<ComboBox>(setup, "comboVoice");
                Assert.Contains("Chinese_(Mandarin,_latin_as_English)", voices.Items.Cast<string>());
                // Picks the last voice offered.
                voices.SelectedIndex = voices.Items.Count - 1;
                Harness.Click(setup, "确定");
            });
            Menu(clock, "时钟设置");
            // The colour picked under 背景色 applies at once to both the label and the face.
            Assert.Equal(Color.Green.ToArgb(), Harness.Get<Label>(clock, "label1").BackColor.ToArgb());
            Assert.Equal(Color.Green.ToArgb(), Harness.Get<ClockLib>(clock, "clkctrl").BackColor.ToArgb());
            Assert.False(Harness.Get<bool>(clock, "MouseHave"));
            Assert.Equal(3, Harness.Get<int>(clock, "speakRate"));

            // 取消 has to leave MouseHave as the first dialog set it, false.
            Harness.WhenShown("SetupForm", setup =>
            {
                Harness.Get<CheckBox>(setup, "chkMouseHave").Checked = true;
                Harness.Click(setup, "取消");
            });
            Menu(clock, "时钟设置");
            Assert.False(Harness.Get<bool>(clock, "MouseHave"));
        }
        // Once the clock is disposed, the INI holds Green's ARGB as text, and a fresh clock starts
        // with Green, rate 3 and MouseHave false.
        Assert.Equal(Color.Green.ToArgb().ToString(), ini.IniReadValue("Clock", "LabelColorOne"));
        using (ClockB clock = Start())
        {
            Assert.Equal(Color.Green.ToArgb(), Harness.Get<Label>(clock, "label1").BackColor.ToArgb());
            Assert.Equal(3, Harness.Get<int>(clock, "speakRate"));
            Assert.False(Harness.Get<bool>(clock, "MouseHave"));
        }
    }

    [Fact]
    public void Alarm_set_a_moment_ahead_fires_its_popup_and_sound()
    {
        using (ClockB clock = Start())
        {
            Harness.WhenShown("SetAlarm", alarm =>
            {
                Harness.Get<DateTimePicker>(alarm, "pickerDate").Value = DateTime.Today;
                // Two seconds ahead, so the popup is awaited for up to 8 s below.
                Harness.Get<DateTimePicker>(alarm, "pickerTime").Value = DateTime.Now.AddSeconds(2);
                Harness.Get<ComboBox>(alarm, "comboTask").Text = "闹钟";
                Harness.Get<CheckBox>(alarm, "chkSpeak").Checked = false;
                Harness.Get<TextBox>(alarm, "textMsg").Text = "开会了";
                Harness.Click(alarm, "确定");
            });
            string reported = Harness.NativeErrors(() =>
            {
                Menu(clock, "定时任务");
                // Confirming the dialog stores the alarm's date right away.
                Assert.Equal(DateTime.Today.ToShortDateString(), ini.IniReadValue("Alarm", "AlarmDate"));
                Assert.True(Harness.PumpUntil(() => Open("TaskbarNotifier") != null, 8000));
                // These extra 500 ms stay inside NativeErrors, so what the alarm reports during
                // them is collected.
                Harness.Pump(500);
            });
            Assert.Contains("PlaySound: sound//Alarm.wav", reported);
            Form popup = Open("TaskbarNotifier");
            // TaskbarNotifier.Show puts the popup's right edge at the working area's right edge.
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Right, popup.Right);
            Assert.Equal(new Size(150, 120), popup.Size);
            // The popup is expected to sink and close by itself within 10 s.
            Assert.True(Harness.PumpUntil(() => popup.IsDisposed, 10000));
        }
    }

    /// <summary>
    /// Each row gives days from today, seconds from now, the every-day flag, and whether CheckAlarm
    /// should count down.
    /// </summary>
    [Theory]
    [InlineData(0, 60, false, true)]    // today, a minute ahead
    [InlineData(1, 60, false, false)]   // another day
    [InlineData(0, -60, false, false)]  // already past
    [InlineData(3, 60, true, true)]     // every day: the date does not count
    public void CheckAlarm_counts_down_only_to_a_time_still_ahead_on_its_day(int daysAhead, int secondsAhead, bool everyDay, bool due)
    {
        DateTime at = DateTime.Now.AddSeconds(secondsAhead);
        ini.IniWriteValue("Alarm", "AlarmDate", DateTime.Today.AddDays(daysAhead).ToShortDateString());
        ini.IniWriteValue("Alarm", "AlarmTime", at.ToString("HH:mm:ss"));
        ini.IniWriteValue("Alarm", "AlarmEveryDay", everyDay.ToString());
        // When ±60 s crosses midnight, the seeded date no longer matches the alarm's day, so that
        // case returns without checking.
        if (at.Date != DateTime.Today)
            return;
        int seconds = new Task().CheckAlarm();
        // A minute ahead gives 59 to 61 seconds, allowing for time spent and rounding.
        if (due)
            Assert.InRange(seconds, 59, 61);
        else
            Assert.Equal(0, seconds);
    }

    [Theory]
    [InlineData("关机", "立即执行", "ExitWindowsEx: flags 1")]
    [InlineData("重启", "立即执行", "ExitWindowsEx: flags 2")]
    [InlineData("重启", "取消", null)]
    public void Shutdown_and_restart_tasks_ask_first_then_exit_windows(string task, string button, string expected)
    {
        // TaskName selects the task. Alarm opens the ExWin question, and only 立即执行 leads to
        // ExitWindowsEx, with flags 1 for 关机 and 2 for 重启.
        ini.IniWriteValue("Alarm", "TaskName", task);
        string reported = Harness.NativeErrors(() =>
        {
            new Task().Alarm();
            Form ask = Open("ExWin");
            Assert.Contains(task == "关机" ? "关机" : "重新启动", Harness.Get<Label>(ask, "labelMessage").Text);
            Harness.Click(ask, button);
            // Either button hides the question.
            Assert.False(ask.Visible);
        });
        if (expected == null)
            Assert.DoesNotContain("ExitWindowsEx", reported);
        else
            Assert.Contains(expected, reported);
    }

    [Fact]
    public void Win2k_popup_stays_until_its_close_bitmap_is_clicked()
    {
        ini.IniWriteValue("Alarm", "bSound", "False");
        ini.IniWriteValue("Alarm", "bSpeak", "False");
        ini.IniWriteValue("MsgForm", "Type", "WIN2K");
        // With AutoHide off, the popup has to stay up after rising.
        ini.IniWriteValue("MsgForm", "AutoHide", "False");
        new Task().Alarm();
        Form popup = Open("TaskbarNotifier");
        Assert.Equal(new Size(320, 126), popup.Size);
        Harness.Pump(1500);
        // After 1.5 s the popup has fully risen, so its bottom meets the working area's bottom.
        Assert.Equal(Screen.PrimaryScreen.WorkingArea.Bottom, popup.Bottom);
        // 305,80 falls inside the close bitmap's rectangle, so OnMouseUp closes the popup, and a
        // closed form that was not shown modally is disposed.
        Harness.Call(popup, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 305, 80, 0));
        Assert.True(popup.IsDisposed);
    }

    [Theory]
    [InlineData("关闭计算机", "Yes", "ExitWindowsEx: flags 1")]
    [InlineData("重新启动计算机", "Yes", "ExitWindowsEx: flags 2")]
    [InlineData("关闭计算机", "No", null)]
    public void Shutdown_and_restart_menu_items_confirm_first(string item, string answer, string expected)
    {
        using (ClockB clock = Start())
        {
            // The confirmation box is answered as it opens; answering No must not lead to
            // ExitWindowsEx.
            Harness.WhenShown("MessageBoxForm", box => Harness.Click(box, answer));
            string reported = Harness.NativeErrors(() => Menu(clock, item));
            if (expected == null)
                Assert.DoesNotContain("ExitWindowsEx", reported);
            else
                Assert.Contains(expected, reported);
        }
    }

    [Fact]
    public void Show_hide_and_about_menu_items()
    {
        using (ClockB clock = Start())
        {
            Menu(clock, "隐藏时钟窗口");
            Assert.False(clock.Visible);
            Menu(clock, "显示时钟窗口");
            Assert.True(clock.Visible);
            // Hiding renames the fifth item to 显示时钟窗口, and showing the clock renames it back.
            Assert.Equal("隐藏时钟窗口", Harness.Get<ContextMenu>(clock, "popMenu").MenuItems[4].Text);
            bool about = false;
            Harness.WhenShown("AboutForm", form => { about = true; Harness.Click(form, "确定"); });
            Menu(clock, "关于");
            Assert.True(about);
        }
    }

    [Fact]
    public void Speech_speaks_into_a_wave_file_on_drive_c()
    {
        // Deleting first means a file read afterwards was written by this call; File.Delete does
        // nothing when the file is missing.
        File.Delete("c:/speech-test.wav");
        new Speech().speak("现在是十二点整", "speech-test", 0, "Chinese_(Mandarin,_latin_as_English)", 100);
        byte[] wave = File.ReadAllBytes("c:/speech-test.wav");
        // A WAV file starts with the ASCII tag RIFF, and more than 10000 bytes shows that audio
        // was written, not just a header.
        Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wave, 0, 4));
        Assert.True(wave.Length > 10000);
    }
}
