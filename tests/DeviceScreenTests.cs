using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DAO;
using Model;
using Model.SolarType;
using Monitor;
using QualeRo.Device;
using QualeRo.Device.Invertor;
using QualeRo.Device.Invertor.EAGF;
using QualeRo.Device.Invertor.EAKTF;
using QualeRo.Device.Invertor.FENSAZA;
using QualeRo.Device.Invertor.FENSAZA_ori;
using QualeRo.Menu;
using Xunit;
using Timer = System.Windows.Forms.Timer;

// Issue 10: an edit in FormEditDevice keeps what the form does not show (interruption kind,
// creation time, timeouts, unit). Needs DISPLAY (Xvfb).
[Collection("DataDirectory")]
public class DeviceScreenTests
{
    /// <summary>
    /// Each call empties the data directory and registers protocol 91/78 with one input register.
    /// </summary>
    static MonitorManager Manager()
    {
        Tests.DaoTests.FreshDataDirectory();
        return Tests.DaoTests.Protocol("devscreentest", 91, 78, "<device name='EditTest' deviceTypeId='91' protocolId='78'><function04><s address='0' parse='uint16'>Power</s></function04></device>");
    }

    [Fact]
    public void EditKeepsInterruptTypeTimeoutsAndUnit()
    {
        MonitorManager manager = Manager();
        DateTime created = new DateTime(2024, 3, 1, 8, 0, 0);
        // The values that follow are ones the form does not show. Each must survive the edit
        // unchanged.
        var d = new DeviceData { name = "inv-edit", deviceTypeId = 91, protocolId = 78, fileName = "devscreentest.xml", capacity = 35,
            portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = 5999, slaveId = 7, writeDBInterval = 300, interruptType = 1,
            readTimeout = 1234, writeTimeout = 2345, createDateTime = created, devcieInstallDateTime = created, unitId = 5, unitName = "A" };
        DeviceDao.insertDevice(d);
        manager.addDevice(d, false);
        Timer closer = ScreenTests.CloseMessageBoxes();
        try
        {
            using (FormEditDevice form = new FormEditDevice(d.id))
            {
                form.Show();
                // a capacity box left with a lone point is reported, and the form stays open
                form.Controls.Find("tbCapacity", true)[0].Text = ".";
                ((Button)form.Controls.Find("btOK", true)[0]).PerformClick();
                // The first click met a lone "." and left the form open; this second click saves.
                form.Controls.Find("tbCapacity", true)[0].Text = "35";
                ((Button)form.Controls.Find("btOK", true)[0]).PerformClick();
            }
            // The monitored copy and the stored row are checked separately; an edit could update
            // one and not the other.
            DeviceData live = manager.getDevice(d.id).deviceData;
            Assert.Equal(new object[] { 1, 1234, 2345, created, 5, "A" },
                new object[] { live.interruptType, live.readTimeout, live.writeTimeout, live.createDateTime, live.unitId, live.unitName });
            DeviceData stored = DeviceDao.getDevices().Single(x => x.id == d.id);
            Assert.Equal(new object[] { 1, 1234, 2345, created, 300 },
                new object[] { stored.interruptType, stored.readTimeout, stored.writeTimeout, stored.createDateTime, stored.writeDBInterval });
        }
        finally
        {
            closer.Dispose();
            manager.removeDevice(manager.getDevice(d.id).deviceData);
        }
    }

    // Issue 14: moving a device onto a port where its slave id is already taken is refused and stores nothing.
    [Fact]
    public void PortChangeOntoAnotherDevicesSlaveIsRefused()
    {
        MonitorManager manager = Manager();
        // Both devices use slave 4, on ports 5997 and 5996. Moving the second onto 5997 collides
        // with the first.
        var devices = new[] { 5997, 5996 }.Select(port => new DeviceData { name = "inv" + port, deviceTypeId = 91, protocolId = 78, fileName = "devscreentest.xml",
            portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = port, slaveId = 4, writeDBInterval = 300,
            createDateTime = DateTime.Now, devcieInstallDateTime = DateTime.Now }).ToList();
        string caption = null;
        Timer closer = ScreenTests.CloseMessageBoxes(f => caption = f.Text);
        try
        {
            devices.ForEach(d => { DeviceDao.insertDevice(d); manager.addDevice(d, false); });
            using (FormEditDevice form = new FormEditDevice(devices[1].id))
            {
                form.Show();
                form.Controls.Find("tbIpPort", true)[0].Text = "5997";
                ((Button)form.Controls.Find("btOK", true)[0]).PerformClick();
            }
            // The box's caption is captured by the closer before it closes the box.
            Assert.Equal(R.iString.common_error, caption);
            Assert.Equal(5996, DeviceDao.getDevices().Single(x => x.id == devices[1].id).port);
        }
        finally
        {
            closer.Dispose();
            // Only devices still monitored are removed, since removeDevice is handed what
            // getDevice returns.
            devices.Where(d => manager.getDevice(d.id) != null).ToList().ForEach(d => manager.removeDevice(manager.getDevice(d.id).deviceData));
        }
    }

    // Issue 26: when the database refuses to delete a unit with its devices, the devices stay monitored.
    [Fact]
    public void FailedDeleteOfAUnitWithItsDevicesKeepsThemMonitored()
    {
        MonitorManager manager = Manager();
        var d = new DeviceData { name = "inv-unit", deviceTypeId = 91, protocolId = 78, fileName = "devscreentest.xml", portType = PortType.MODBUS_TCP_IP,
            ip = "127.0.0.1", port = 5995, slaveId = 1, createDateTime = DateTime.Now, devcieInstallDateTime = DateTime.Now, unitId = 3 };
        DeviceDao.insertDevice(d);
        manager.addDevice(d, false);
        // With this trigger every delete from tbDevice fails, so the unit's devices cannot be
        // removed.
        DAO.DAO.executeNonQuery(DAO.DAO.CONNECT_STR_MAIN, "create trigger keep before delete on tbDevice begin select raise(fail, 'x'); end;");
        Timer closer = ScreenTests.CloseMessageBoxes();
        try
        {
            using (FormDeleteUnit form = new FormDeleteUnit(new UnitData { id = 3 }))
            {
                form.Show();
                ((CheckBox)form.Controls.Find("cbDeleteDevice", true)[0]).Checked = true;
                ((Button)form.Controls.Find("btOK", true)[0]).PerformClick();
            }
            Assert.NotNull(manager.getDevice(d.id));
        }
        finally
        {
            closer.Dispose();
            // Checked first because the test may have failed with the device already unmonitored.
            if (manager.getDevice(d.id) != null)
                manager.removeDevice(d);
        }
    }
}

// Issue 17: the device jobs of the menu and the panels: import of a device file, the EAKTF
// parameters, the panel of a device that is not an inverter, the rename from the device's
// registers. With the shipped protocols and the device stand-in; needs DISPLAY (Xvfb).
[Collection("DataDirectory")]
public class DeviceJobTests : IDisposable
{
    readonly MonitorManager manager = MonitorManager.getInstance();
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts from an empty data directory.
    /// </summary>
    readonly string dir = Tests.DaoTests.FreshDataDirectory();
    /// <summary>
    /// Protocol keys this instance added. Only these are removed in Dispose, so protocols loaded by
    /// Program.start stay.
    /// </summary>
    readonly List<string> loaded;
    DeviceSim.Sim sim;

    public DeviceJobTests()
    {
        // The shipped protocols, unless Program.start loaded them; Dispose drops them again, so a
        // later start can load them.
        List<string> before = manager.getDeviceTypes().Keys.ToList();
        // Device type 1/5 serves as the sign that the shipped protocols are loaded.
        if (manager.getDeviceType(1, 5) == null)
            manager.initProtocol(null);
        loaded = manager.getDeviceTypes().Keys.Except(before).ToList();
    }

    public void Dispose()
    {
        // ToList copies the values, as removeDevice changes the list while it is walked.
        foreach (Monitor.Device d in manager.getDeviceList().Values.ToList())
            manager.removeDevice(d.deviceData);
        foreach (string key in loaded)
            manager.getDeviceTypes().Remove(key);
        // sim is null in tests that never call OnStandIn.
        if (sim != null)
            sim.Stop();
    }

    /// <summary>A stored and monitored device (slave 1) on a device stand-in that holds the registers.</summary>
    DeviceData OnStandIn(int deviceTypeId, int protocolId, string registers)
    {
        int port = ModbusTests.FreePort();
        // One simulator per test: a second call would replace the field and leave the first
        // running past Dispose.
        sim = new DeviceSim.Sim("tcp", port, registers);
        sim.Start();
        var d = new DeviceData { name = "dev", deviceTypeId = deviceTypeId, protocolId = protocolId, fileName = "x.xml", capacity = 35,
            portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = port, slaveId = 1, writeDBInterval = 60,
            createDateTime = DateTime.Now, devcieInstallDateTime = DateTime.Now };
        DeviceDao.insertDevice(d);
        manager.addDevice(d, false);
        return d;
    }

    /// <summary>Answers the dialogs as a user would: OK in a message box, the file in a file dialog (Mono's forms).</summary>
    static Timer Answer(string file = null)
    {
        Timer t = new Timer { Interval = 200 };
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name == "DialogForm")
                    f.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                if (f.GetType().Name == "DialogForm" || f.GetType().Name == "MessageBoxForm")
                    ((Button)f.AcceptButton).PerformClick();
            }
        };
        t.Start();
        return t;
    }

    [Fact]
    public void ImportStoresTheDevicesOfAFileEachWithItsReadingsDb()
    {
        string file = Path.Combine(dir, "devices.xml");
        File.WriteAllText(file, "<station><solar_ip>127.0.0.1</solar_ip><DeviceDescrip>"
            + "<device protocoId='5' portType='1' port='5031' addr='3' name='tcp3' />"
            + "<device protocoId='2' portType='3' port='5032' addr='4' name='rtu4' />"
            // two serial devices on one com port with one slave id: the second is refused
            + "<device protocoId='2' portType='2' com='com7' addr='4' name='s7' /><device protocoId='2' portType='2' com='com7' addr='4' name='s7b' /></DeviceDescrip></station>");
        var added = new List<string>();
        using (Timer answer = Answer(file))
        using (FormBatchInput form = new FormBatchInput(d => added.Add(d.name)))
        {
            form.Show();
            ((Button)form.Controls.Find("btnAddDevice", true)[0]).PerformClick();
        }
        List<DeviceData> stored = DeviceDao.getDevices();
        Assert.Equal(new[] { "tcp3 5 MODBUS_TCP_IP 5031 3", "rtu4 2 MODBUS_WIFI_RTU 5032 4", "s7 2 MODBUS_SERIAL 502 4" },
            stored.Select(d => string.Join(" ", d.name, d.protocolId, d.portType, d.port, d.slaveId)));
        Assert.Equal(new[] { "tcp3", "rtu4", "s7" }, added);
        foreach (DeviceData d in stored)
        {
            // Every stored device, including those on other port types, gets a readings table with
            // input register 8.
            Assert.Contains("sid_04_8", DataDao.select(d.id, DateTime.MinValue, DateTime.MaxValue, true).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // the empty file the import makes beside the exe; the table is in the data directory
            File.Delete(Path.Combine(Application.StartupPath, "db", d.id + ".db"));
        }
    }

    [Fact]
    public void EaktfParametersListTheDevicesHoldingRegistersAndWriteAChangedOne()
    {
        // Holding registers 4..12 hold address + 100. A shown value therefore names the register
        // it was read from.
        DeviceData d = OnStandIn(1, 5, string.Concat(Enumerable.Range(4, 9).Select(a => "1 3 " + a + " " + (a + 100) + "\n")));
        using (Timer answer = Answer())
        using (FormEaktfSetParam form = new FormEaktfSetParam((Monitor.SubDevice.Invertor)manager.getDevice(d.id)))
        {
            form.Show();
            List<DataGridViewRow> rows = ((DataGridView)form.Controls.Find("dgvParams", true)[0]).Rows.Cast<DataGridViewRow>().ToList();
            Assert.Equal(manager.getDeviceType(1, 5).signalHoldRegisters.Values.Select(s => s.name + " " + (s.address + 100)),
                rows.Select(r => r.Cells["colName"].Value + " " + r.Cells["colValue"].Value));
            DataGridViewRow limit = rows.Single(r => (string)r.Cells["colName"].Value == "有功功率限定");
            limit.Cells["colSet"].Value = "80";
            ((Button)form.Controls.Find("btnSet", true)[0]).PerformClick();
            // The limit row is at register 8; after the write, the grid shows the value read back.
            Assert.Equal((ushort)80, sim.Value(1, 3, 8));
            Assert.Equal("80", Convert.ToString(limit.Cells["colValue"].Value));
        }
    }

    [Fact]
    public void OtherDevicePanelShowsTheDevicesValues()
    {
        // Input registers 0..5 hold 800, 253, 301, 45, 90 and 612. The panel shows some scaled by
        // 0.1, e.g. 253 → 25.3 ℃.
        DeviceData d = OnStandIn(4, 1, "1 4 0 800\n1 4 1 253\n1 4 2 301\n1 4 3 45\n1 4 4 90\n1 4 5 612");
        // The device type is shared by every device of type 4/1. The finally block restores
        // isRecord for later tests.
        AnalogSignalType radiation = manager.getDeviceType(4, 1).signalInputRegisters[0];
        manager.start();
        try
        {
            // Waits up to 100 × 100 ms = 10 s for the first successful poll, so the panel has
            // values to show.
            for (int i = 0; i < 100 && manager.getDevice(d.id).connectState != EDeviceConnectState.CONNECT_SUCCESS; i++)
                Thread.Sleep(100);
            // Issue 25: a signal that is not recorded (nor enum) gets no cell, and the values after it stay beside their names.
            foreach (bool recorded in new[] { true, false })
            using (Form host = new Form())
            using (CSolarDevice panel = new CSolarDevice(d.id))
            {
                // A new host and panel on each pass, so the grid is built for the current isRecord
                // setting.
                radiation.isRecord = recorded;
                host.Controls.Add(panel);
                host.Show();
                panel.solarRefresh();
                DataGridView grid = (DataGridView)panel.Controls.Find("dataGridView1", true)[0];
                // Rows 0 and 2 hold name/value pairs. Without the first signal, the pairs shift
                // one place and the last two cells stay empty.
                Assert.Equal(recorded ? new[] { "辐照度", "800 W/m²", "环境温度", "25.3 ℃", "风向", "90 °", "相对湿度", "61.2 %RH" }
                    : new[] { "环境温度", "25.3 ℃", "组件温度", "30.1 ℃", "相对湿度", "61.2 %RH", "", "" },
                    new[] { 0, 2 }.SelectMany(i => grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
            }
        }
        finally
        {
            radiation.isRecord = true;
            manager.stop();
        }
    }

    // Issue 25: the clear commands of the EAGF panel send 0xFFFF, not the parity choice.
    [Fact]
    public void EagfClearCommandsWriteTheCommandValue()
    {
        // Registers 21 and 22 start at 0, so 0xFFFF can only come from the clear commands.
        DeviceData d = OnStandIn(1, 2, "1 3 21 0\n1 3 22 0");
        using (Timer answer = Answer())
        using (FormEAGFInfo form = new FormEAGFInfo(manager.getDevice(d.id)))
        {
            form.Show();
            ((TabControl)form.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
            foreach (string choice in new[] { "radClearDataRecord", "radClearEnergyData" })
            {
                ((RadioButton)form.Controls.Find(choice, true)[0]).Checked = true;
                ((Button)form.Controls.Find("btnSetSystemVal", true)[0]).PerformClick();
            }
        }
        Assert.Equal(new ushort?[] { 0xFFFF, 0xFFFF }, new[] { sim.Value(1, 3, 21), sim.Value(1, 3, 22) });
    }

    // Issue 25: a nation code set on the FENSAZA panel is shown from register 0x10, where it was written.
    [Fact]
    public void FensazaShowsTheNationCodeItSet()
    {
        // Registers 0..19 exist, so reading the parameters back succeeds.
        DeviceData d = OnStandIn(1, 2, string.Concat(Enumerable.Range(0, 20).Select(a => "1 3 " + a + " 0\n")));
        using (Timer answer = Answer())
        using (FormFensaZaSetParam form = new FormFensaZaSetParam(manager.getDevice(d.id)))
        {
            form.Show();
            ((ComboBox)form.Controls.Find("cbNationCode", true)[0]).SelectedIndex = 2;
            ((Button)form.Controls.Find("btnSetNationCode", true)[0]).PerformClick();
            // Rereads the registers; the shown code comes from the read, not from the combo.
            form.upData(1);
            Assert.Equal("TUV", form.Controls.Find("txNationCode", true)[0].Text);
        }
    }

    // Issue 25: FENSAZA_ori limits: a failed write is reported, pasted text that is no number gets the range
    // message; the clock shows afternoon hours.
    [Fact]
    public void FensazaOriLimitReportsTheWriteAndRefusesText()
    {
        DeviceData d = OnStandIn(1, 2, "1 3 1 0");
        // Stopping the simulator makes the first write fail, which yields the failure message.
        sim.Stop();
        var texts = new List<string>();
        // Mono's MessageBoxForm keeps its text in a private field, read here by reflection.
        Timer closer = ScreenTests.CloseMessageBoxes(f => texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)));
        using (closer)
        using (FormFENSAZA_ISetParam form = new FormFENSAZA_ISetParam(manager.getDevice(d.id)))
        {
            form.Show();
            ((Button)form.Controls.Find("btnVol_H", true)[0]).PerformClick();
            // "18o0" contains a letter, so it is no number and gets the [1700,1900] range message.
            form.Controls.Find("txtVol_L", true)[0].Text = "18o0";
            ((Button)form.Controls.Find("btnVol_L", true)[0]).PerformClick();
            DateTimePicker clock = (DateTimePicker)form.Controls.Find("setDateTime", true)[0];
            clock.Value = new DateTime(2024, 3, 1, 15, 4, 5);
            // Hour 15 must show as 15, not 03.
            Assert.Equal("2024-03-01 15:04:05", clock.Text);
        }
        Assert.Equal(new[] { R.iString.fensaza_setFail, R.iString.eaktf_inputValueRange + "[1700,1900]" }, texts);
    }

    // Issue 25: the detail window of an inverter with an odd number of shown signals (EAPV: 11) follows its connection.
    [Fact]
    public void DetailWindowShowsTheConnectionOfAnOddSignalCount()
    {
        // Input, discrete and holding registers cover what EAPV polls, so the first poll can
        // succeed.
        DeviceData d = OnStandIn(1, 1, string.Concat(Enumerable.Range(0, 13).Select(a => "1 4 " + a + " 0\n1 2 " + a + " 0\n1 3 " + (a + 323) + " 0\n")) + "1 3 24603 0");
        Monitor.Device device = manager.getDevice(d.id);
        using (FormDetailDeviceInfo form = new FormDetailDeviceInfo(device))
        {
            form.Show();
            manager.start();
            for (int i = 0; i < 100 && device.connectState != EDeviceConnectState.CONNECT_SUCCESS; i++)
                Thread.Sleep(100);
            // Called after the connection is up, so the label reflects the success.
            form.updateData(device);
            manager.stop();
            Assert.Equal(R.iString.common_connectSuccess, form.Controls.Find("lbConnectState", true)[0].Text);
        }
    }

    [Fact]
    public void RenameGivesAnInverterTheNameInItsRegisters()
    {
        // Writes one character code per holding register from 323 on, e.g. 'R' = 82 at 323.
        DeviceData d = OnStandIn(1, 1, string.Concat("Roof-North-7A".Select((c, i) => "1 3 " + (323 + i) + " " + (int)c + "\n")));
        // a checked device that is no inverter, which the rename skips
        var meter = new DeviceData { name = "meter", deviceTypeId = 4, protocolId = 1, fileName = "x.xml", portType = PortType.MODBUS_TCP_IP,
            ip = "127.0.0.1", port = d.port, slaveId = 2, createDateTime = DateTime.Now, devcieInstallDateTime = DateTime.Now };
        DeviceDao.insertDevice(meter);
        manager.addDevice(meter, false);
        var renamed = new List<string>();
        using (Timer answer = Answer())
        using (FormBatchEditDeviceName form = new FormBatchEditDeviceName(x => renamed.Add(x.name)))
        {
            form.Show();
            ((Button)form.Controls.Find("btnStartTranst", true)[0]).PerformClick();
            // the completion message came all the same: it resets the bar
            Assert.Equal(0, ((ProgressBar)form.Controls.Find("progressBar1", true)[0]).Value);
        }
        Assert.Equal(new[] { "Roof-North-7A" }, renamed);
        Assert.Equal("Roof-North-7A", DeviceDao.getDevices().Single(x => x.id == d.id).name);
    }
}
