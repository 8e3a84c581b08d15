using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAO;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using Model.SolarType;
using Monitor;
using NPOI.HSSF.UserModel;
using QualeRo.Menu;
using Xunit;

// Issue 10: the monthly report puts two inverters side by side in one row pair (columns 0 and 4).
[Collection("DataDirectory")]
public class DataScreenTests
{
    [Fact]
    public void MonthlyReportShowsBothInvertersOfARowPair()
    {
        // Each test gets an empty data directory, so the two devices inserted next get ids 1 and
        // 2, which the shift below turns into 9001 and 9002.
        string dir = Tests.DaoTests.FreshDataDirectory();
        foreach (string name in new[] { "A", "B" })
            DeviceDao.insertDevice(new DeviceData { name = name, createDateTime = DateTime.Today, devcieInstallDateTime = DateTime.Today, fileName = "eapv.xml",
                portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = 502, slaveId = 1, deviceTypeId = (int)EDeviceType.INVERTOR, protocolId = 1 });
        // ids no running monitor knows, so the report takes no total from a device's readings
        DAO.DAO.executeNonQuery(DAO.DAO.CONNECT_STR_MAIN, "update tbDevice set id = id + 9000;");
        // Energies are stored as text under the shifted ids. The device with id 9001 is the first
        // one, named A.
        EnergyDao.replaceInto(9001, new DateTime(2023, 5, 2), "1.5");
        EnergyDao.replaceInto(9002, new DateTime(2023, 5, 2), "2.5");

        Assembly app = typeof(FormSolarReport).Assembly;
        // The nonpublic constructor is reached through reflection, so the `true` (nonPublic) flag
        // is required.
        object data = Activator.CreateInstance(app.GetType("QualeRo.Menu.SolarStationData"), true);
        data.GetType().GetMethod("LoadData").Invoke(data, new object[] { 2023, 5 });
        // The only constructor argument is "P"; the public and nonpublic flags let a nonpublic
        // constructor match.
        object report = Activator.CreateInstance(app.GetType("QualeRo.Menu.SolarReport"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { "P" }, null);
        string file = Path.Combine(dir, "r.xls");
        // BindData must run before ExportReport, which writes what was bound to the .xls file.
        report.GetType().GetMethod("BindData").Invoke(report, new[] { data });
        report.GetType().GetMethod("ExportReport").Invoke(report, new object[] { file });

        using (FileStream fs = File.OpenRead(file))
        {
            var sheet = new HSSFWorkbook(fs).GetSheetAt(1); // day 2
            // The day's total is the sum of both inverters: 1.5 + 2.5 = 4.
            Assert.Equal("4", sheet.GetRow(3).GetCell(1).ToString());
            // Row 4 holds the names and row 5 the values. The pair's first inverter uses columns
            // 0/1 and the second columns 4/5.
            Assert.Equal(new[] { "A", "1.5", "B", "2.5" }, new[] { sheet.GetRow(4).GetCell(0).ToString(), sheet.GetRow(5).GetCell(1).ToString(),
                sheet.GetRow(4).GetCell(4).ToString(), sheet.GetRow(5).GetCell(5).ToString() });
        }
    }
}

// Issue 17: the batch export zips the checked devices' rows of the chosen days; the station
// properties show the stored devices' count and capacity sum. Need DISPLAY (Xvfb).
[Collection("DataDirectory")]
public class ExportAndPropertyTests
{
    [Fact]
    public void BatchExportZipsTheCheckedDevicesRowsOfTheChosenDays()
    {
        string dir = Tests.DaoTests.FreshDataDirectory(), zip = Path.Combine(dir, "export.zip");
        // Registers a protocol with one input register whose name contains a comma. This is what
        // the CSV header check relies on.
        MonitorManager manager = Tests.DaoTests.Protocol("exporttest", 93, 79, "<device name='ExportTest' deviceTypeId='93' protocolId='79'><function04><s address='0' parse='uint16'>Power, AC</s></function04></device>");
        DateTime day = DateTime.Today.AddDays(-1);
        var devices = new List<DeviceData>();
        // Two devices share the name exp-a, so the archive needs two entries with distinct names.
        // Slave ids 1..3 keep the three on one port apart.
        foreach (string name in new[] { "exp-a", "exp-b", "exp-a" })
        {
            var d = new DeviceData { name = name, deviceTypeId = 93, protocolId = 79, fileName = "exporttest.xml", portType = PortType.MODBUS_TCP_IP,
                ip = "127.0.0.1", port = 5997, slaveId = (ushort)(devices.Count + 1), createDateTime = day, devcieInstallDateTime = day };
            DeviceDao.insertDevice(d);
            DataDao.addDbFile(Path.Combine(dir, "db", d.id + ".db"));
            DataDao.createTable(d.id, manager.getDeviceType(93, 79));
            // Each value is the device's index × 100 + hour. The third device (index 2) stores
            // 186, 210, 211 and 230, so a row names its device.
            foreach (int h in new[] { -14, 10, 11, 30 }) // the day before, two rows of the day, the day after
                DataDao.insert(d.id, day.AddHours(h), new List<string> { "sid_04_0" }, new List<string> { (devices.Count * 100 + h).ToString() });
            manager.addDevice(d, false);
            devices.Add(d);
        }
        // A WinForms timer ticks only while a message loop runs. The modal save dialog and the
        // message boxes run their own loop, so the timer still answers them.
        Timer closer = new Timer { Interval = 200 };
        // Answers the save dialog (Mono's DialogForm) with the zip path and closes the message boxes.
        closer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.GetType().Name == "MessageBoxForm")
                    f.Close();
                else if (f.GetType().Name == "DialogForm")
                {
                    // The file-name box is the combo whose default text starts with "data_".
                    f.Controls.OfType<ComboBox>().Single(c => c.Text.StartsWith("data_")).Text = zip;
                    ((Button)f.AcceptButton).PerformClick();
                }
        };
        try
        {
            using (FormBatchExport form = new FormBatchExport())
            {
                form.Show();
                CheckedListBox list = (CheckedListBox)form.Controls.Find("clbDeviceList", true)[0];
                // Only the two exp-a devices are checked; exp-b's rows must not reach the archive.
                for (int i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, list.Items[i].ToString() == "exp-a");
                ((DateTimePicker)form.Controls.Find("dtpBegin", true)[0]).Value = day;
                ((DateTimePicker)form.Controls.Find("dtpEnd", true)[0]).Value = day;
                Button export = (Button)form.Controls.Find("btExport", true)[0];
                closer.Start();
                export.PerformClick();
                // The export button stays disabled while exporting. This waits up to 200 × 50 ms =
                // 10 s, pumping messages so the timer can tick.
                for (int i = 0; i < 200 && !export.Enabled; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
            }
            using (ZipFile archive = new ZipFile(zip))
            {
                var names = new List<string>();
                foreach (ZipEntry entry in archive)
                {
                    string[] rows = new StreamReader(archive.GetInputStream(entry)).ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.EndsWith(",\"Power, AC\"", rows[0]); // a name with a comma stays one column
                    // Device 0's first row of the day ends in ",10" and device 2's in ",210".
                    int n = rows[1].EndsWith(",10") ? 0 : 2; // which of the two devices named exp-a
                    string date = day.ToString("yyyy-MM-dd"); // rows after the header line
                    // The rows at hour −14 (the day before) and 30 (the day after) fall outside
                    // the range and must be missing.
                    Assert.Equal(new[] { date + " 10:00:00," + (n * 100 + 10), date + " 11:00:00," + (n * 100 + 11) }, rows.Skip(1));
                    names.Add(entry.Name.Replace("_" + devices[n].id, ""));
                }
                // each has its own file, the later one with its id added to the name
                Assert.Equal(new[] { "exp-a.csv", "exp-a.csv" }, names);
            }
        }
        finally
        {
            closer.Dispose();
            // Monitored devices belong to the shared manager; leaving them would affect later
            // tests.
            foreach (DeviceData d in devices)
                manager.removeDevice(d);
        }
    }

    [Fact]
    public void StationPropertiesShowDeviceCountAndCapacitySum()
    {
        string dir = Tests.DaoTests.FreshDataDirectory();
        // Capacities sum to 35 + 35 + 500 = 570 kW; the count is 3.
        foreach (double capacity in new[] { 35.0, 35, 500 })
            DeviceDao.insertDevice(new DeviceData { name = "p" + capacity, capacity = capacity, createDateTime = DateTime.Today, devcieInstallDateTime = DateTime.Today,
                fileName = "eapv.xml", portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = 502, slaveId = 1, deviceTypeId = 1, protocolId = 1 });
        string big = Path.Combine(dir, "db", DeviceDao.getDevices()[0].id + ".db");
        using (FileStream fs = File.Create(big))
            fs.SetLength(3L << 29); // a sparse 1.5 GB readings db
        using (FormStationProperty form = new FormStationProperty())
        {
            form.Show();
            Assert.Equal(new[] { "3", "570 kW", "1.5 GB" }, new[] { "lbDeviceCount", "lbStationValume", "lbDataSize" }.Select(n => form.Controls.Find(n, true)[0].Text));
        }
        // Deleted after the form is disposed, as the form may still be reading the size.
        File.Delete(big);
    }
}
