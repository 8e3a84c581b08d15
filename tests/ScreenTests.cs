using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Model;
using QualeRo.LSFramework.WindowsUI.APP;
using QualeRo.Main;
using QualeRo.Menu;
using QualeRo.Preference;
using Xunit;

// Issue 9: the command list of the batch control, and the address probe against the device
// stand-in. The forms need DISPLAY (Xvfb).
[Collection("DataDirectory")]
public class ScreenTests
{
    /// <summary>A started timer that closes Mono's message boxes (after handing each to seen), so a test does not wait on them.</summary>
    internal static Timer CloseMessageBoxes(Action<Form> seen = null)
    {
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                seen?.Invoke(f);
                f.Close();
            }
        };
        closer.Start();
        return closer;
    }

    [System.Runtime.InteropServices.DllImport("libc")]
    static extern MallInfo mallinfo();
    struct MallInfo { public int arena, ordblks, smblks, hblks, hblkhd, usmblks, fsmblks, uordblks, fordblks, keepcost; }

    /// <summary>Bytes that native code such as GDI+ holds from malloc; the managed heap is not among them.</summary>
    internal static long NativeBytes()
    {
        MallInfo m = mallinfo();
        return (long)(uint)m.uordblks + (uint)m.hblkhd;
    }

    static string CmdFile(string name, string xml)
    {
        string dir = Path.Combine(Application.StartupPath, "cmd", "Custom");
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, name + ".xml");
        File.WriteAllText(file, xml);
        return file;
    }

    [Fact]
    public void CommandListHandsASavedGroupToBatchControl()
    {
        string file = CmdFile("screentest_group", "<cmd desc='d'><item fc='6' address='100' value='7'>a</item><item fc='6' address='101' value='8'>b</item></cmd>");
        try
        {
            using (FormBatchControl fbc = new FormBatchControl())
            using (FormCommandList fcl = new FormCommandList(fbc))
            {
                fcl.Show();
                ListBox teams = (ListBox)fcl.Controls.Find("lbTeams", true)[0];
                teams.SelectedItem = teams.Items.Cast<object>().Single(t => t.ToString() == "screentest_group");
                ((Button)fcl.Controls.Find("btOK", true)[0]).PerformClick();
                ListBox queue = (ListBox)fbc.Controls.Find("lbMessageList", true)[0];
                Assert.Equal(new[] { "a 100 7", "b 101 8" }, queue.Items.Cast<ModbusF06Message>().Select(m => m.name + " " + m.address + " " + m.value));
            }
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void CommandFileThatDoesNotParseIsReported()
    {
        string file = CmdFile("screentest_broken", "<cmd><item fc='6' address=");
        string caption = null;
        Timer closer = ScreenTests.CloseMessageBoxes(f => caption = f.Text);
        try
        {
            using (FormCommandList fcl = new FormCommandList(new FormBatchControl()))
            {
                fcl.Show();
                Assert.Equal(R.iString.common_reminder, caption);
                Assert.Empty(((ListBox)fcl.Controls.Find("lbTeams", true)[0]).Items);
            }
        }
        finally
        {
            closer.Dispose();
            File.Delete(file);
        }
    }

    [Fact]
    public void ProbeFindsTheStandInsSlaves()
    {
        int port = ModbusTests.FreePort();
        DeviceSim.Sim sim = new DeviceSim.Sim("rtu", port, "1 3 0 5\n3 3 0 6");
        sim.Start();
        ProbeResult result = null;
        new ModbusAddressProbe()
            .SetConectionInfos(new ConnectionPara { ConnectionType = 3, IP = "127.0.0.1", Port = port, ReadTimeout = 50, Continue = true })
            .SetModbusReadPara(new ModbusReadPara { FunctionCode = 3, StartAddress = 0, Count = 1 })
            .SetFinishCallback(r => result = r)
            .Poll();
        sim.Stop();
        Assert.Equal(0, result.result);
        Assert.Equal(new[] { "1", "3" }, result.addresses);
    }
}

// Issue 17: system settings saved to config/system.xml and read back; the F11 slideshow of the
// main window. Need DISPLAY (Xvfb).
[Collection("DataDirectory")]
public class SettingsAndSlideshowTests
{
    [Fact]
    public void SystemSettingIsStoredAndReadBack()
    {
        Tests.DaoTests.FreshDataDirectory();
        string file = Path.Combine(Application.StartupPath, "config", "system.xml"), saved = File.ReadAllText(file);
        Preference.init(); // as Program.start does before the main window opens
        Timer closer = ScreenTests.CloseMessageBoxes();
        try
        {
            using (FormSystemSetting form = new FormSystemSetting())
            {
                form.Show();
                // the mail account must be filled for OK to save
                foreach (string[] field in new[] { new[] { "txReadOutTime", "2500" }, new[] { "tbPrice", "7" }, new[] { "tbScreenRefreshInterval", "1.5" },
                    new[] { "tbSMTPHost", "127.0.0.1" }, new[] { "tbUserName", "u" }, new[] { "tbPassword", "p" } })
                    form.Controls.Find(field[0], true)[0].Text = field[1];
                Button ok = (Button)form.Controls.Find("btOK", true)[0];
                ok.PerformClick();
                // a refresh interval that is no whole number is refused before anything is stored
                Assert.DoesNotContain("<price>7</price>", File.ReadAllText(file));
                form.Controls.Find("tbScreenRefreshInterval", true)[0].Text = "10";
                ok.PerformClick();
            }
            Assert.Contains("<readOutTime>2500</readOutTime>", File.ReadAllText(file));
            Preference.init();
            Assert.Equal(2500, Preference.ReadOutTime);
        }
        finally
        {
            closer.Dispose();
            File.WriteAllText(file, saved);
            Preference.init();
        }
    }

    // Issue 26: OK pressed again after the subscriptions failed to store keeps one recipient.
    [Fact]
    public void RecipientIsStoredOnceWhenOkIsPressedAgainAfterAFailure()
    {
        Tests.DaoTests.FreshDataDirectory();
        DAO.DAO.executeNonQuery(DAO.DAO.CONNECT_STR_MAIN, "create trigger refuse before insert on tbUserAlertRelation begin select raise(fail, 'x'); end;");
        Timer closer = ScreenTests.CloseMessageBoxes();
        try
        {
            using (FormAddAlertOfUser form = new FormAddAlertOfUser(new UserData()))
            {
                form.Show();
                form.Controls.Find("tbEmailAddress", true)[0].Text = "a@b.c";
                // a device node as Load makes it for a monitored device (its id in the Tag)
                ((TreeView)form.Controls.Find("treeView1", true)[0]).Nodes.Add(new TreeNode("d") { Tag = 4, Checked = true });
                Button ok = (Button)form.Controls.Find("btOK", true)[0];
                ok.PerformClick();
                ok.PerformClick();
                DAO.DAO.executeNonQuery(DAO.DAO.CONNECT_STR_MAIN, "drop trigger refuse;");
                ok.PerformClick();
            }
            UserData user = DAO.UserDao.getUsers().Single();
            Assert.Equal(new[] { 4 }, DAO.UserAlertRelationDao.getDeviceIdsOfUser(user.id));
        }
        finally
        {
            closer.Dispose();
        }
    }

    [Fact]
    public void F11ShowsTheFirstImageFullScreenAndStepsToTheNext()
    {
        Tests.DaoTests.FreshDataDirectory();
        Preference.init();
        string wallPaper = QualeRo.App.MyApp.getFileInUserData("wallpaper", "default.jpg");
        Directory.CreateDirectory(Path.GetDirectoryName(wallPaper));
        using (FormMain main = new FormMain())
        {
            main.Show();
            // F11 through the window's own key handler (a key sent under a bare Xvfb does not reach it)
            typeof(FormMain).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { new KeyEventArgs(Keys.F11) });
            Form player = Application.OpenForms.OfType<LSFullScreenImagePlayer>().Single();
            try
            {
                Assert.True(player.Visible);
                Assert.Equal(Screen.PrimaryScreen.Bounds, player.Bounds);
                // the station summary has a translucent white panel from (73,194); the monthly chart is opaque
                Color first = ((Bitmap)player.BackgroundImage).GetPixel(100, 210);
                // the player's timer tick, without waiting the ScreenRefreshInterval
                typeof(LSFullScreenImagePlayer).GetMethod("timer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(player, new object[] { null, EventArgs.Empty });
                Color next = ((Bitmap)player.BackgroundImage).GetPixel(100, 210);
                Assert.Equal(new[] { 100, 255 }, new int[] { first.A, next.A });
                // each picture releases the 1920x1080 wallpaper (8 MB decoded) it is drawn on
                using (Bitmap wall = new Bitmap(1920, 1080))
                    wall.Save(wallPaper, System.Drawing.Imaging.ImageFormat.Jpeg);
                long before = 0;
                for (int i = 0; i < 24; i++)
                {
                    if (i == 4)
                        before = ScreenTests.NativeBytes();
                    typeof(LSFullScreenImagePlayer).GetMethod("timer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(player, new object[] { null, EventArgs.Empty });
                }
                Assert.InRange(ScreenTests.NativeBytes() - before, long.MinValue, 8L << 20);
            }
            finally
            {
                File.Delete(wallPaper);
                player.Close();
                main.Close();
            }
        }
    }

    // Issue 16: with 告警弹框提醒 on, an alarm that reaches the main window pops up; an event that
    // is no alarm, or any alarm with the option off, does not.
    [Fact]
    public void AlarmPopsUpOnlyWithTheOptionOn()
    {
        Tests.DaoTests.FreshDataDirectory();
        string file = Path.Combine(Application.StartupPath, "config", "system.xml"), saved = File.ReadAllText(file);
        Preference.init();
        int popups = 0;
        Timer closer = ScreenTests.CloseMessageBoxes(f => popups++);
        Action<bool, bool> raise = (notify, isAlert) =>
        {
            Preference.AlertNotify = notify;
            Alert.AlertManager.getInstance().producer(new AlertData { type = Model.SolarType.AlertType.DEVICE, deviceId = 0, dtime = DateTime.Now, value = "2", isAlert = isAlert });
            for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        };
        try
        {
            using (FormMain main = new FormMain())
            {
                main.Show();
                raise(true, true);
                raise(true, false);
                raise(false, true);
                main.Close();
            }
            Assert.Equal(1, popups);
        }
        finally
        {
            closer.Dispose();
            File.WriteAllText(file, saved);
            Preference.init();
        }
    }
}

