using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DAO;
using Model;
using Model.SolarType;
using Monitor;
using QualeRo.Menu;
using Xunit;

// Issue 10: an edit in FormEditDevice keeps what the form does not show (interruption kind,
// creation time, timeouts, unit). Needs DISPLAY (Xvfb).
[Collection("DataDirectory")]
public class DeviceScreenTests
{
    static MonitorManager Manager()
    {
        Tests.DaoTests.FreshDataDirectory();
        MonitorManager manager = MonitorManager.getInstance();
        if (manager.getDeviceType(91, 78) == null)
        {
            // Its own protocol folder, so no type that another test loads is registered twice.
            string pdir = Path.Combine(Path.GetDirectoryName(typeof(MonitorManager).Assembly.Location), "protocol", "devscreentest");
            Directory.CreateDirectory(pdir);
            File.WriteAllText(Path.Combine(pdir, "devscreentest.xml"),
                "<device name='EditTest' deviceTypeId='91' protocolId='78'><function04><s address='0' parse='uint16'>Power</s></function04></device>");
            manager.initProtocol("devscreentest");
        }
        return manager;
    }

    [Fact]
    public void EditKeepsInterruptTypeTimeoutsAndUnit()
    {
        MonitorManager manager = Manager();
        DateTime created = new DateTime(2024, 3, 1, 8, 0, 0);
        var d = new DeviceData { name = "inv-edit", deviceTypeId = 91, protocolId = 78, fileName = "devscreentest.xml", capacity = 35,
            portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = 5999, slaveId = 7, writeDBInterval = 300, interruptType = 1,
            readTimeout = 1234, writeTimeout = 2345, createDateTime = created, devcieInstallDateTime = created, unitId = 5, unitName = "A" };
        DeviceDao.insertDevice(d);
        manager.addDevice(d, false);
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                f.Close();
        };
        try
        {
            using (FormEditDevice form = new FormEditDevice(d.id))
            {
                form.Show();
                closer.Start();
                ((Button)form.Controls.Find("btOK", true)[0]).PerformClick();
            }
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
        var devices = new[] { 5997, 5996 }.Select(port => new DeviceData { name = "inv" + port, deviceTypeId = 91, protocolId = 78, fileName = "devscreentest.xml",
            portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = port, slaveId = 4, writeDBInterval = 300,
            createDateTime = DateTime.Now, devcieInstallDateTime = DateTime.Now }).ToList();
        string caption = null;
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                caption = f.Text;
                f.Close();
            }
        };
        try
        {
            devices.ForEach(d => { DeviceDao.insertDevice(d); manager.addDevice(d, false); });
            using (FormEditDevice form = new FormEditDevice(devices[1].id))
            {
                form.Show();
                closer.Start();
                form.Controls.Find("tbIpPort", true)[0].Text = "5997";
                ((Button)form.Controls.Find("btOK", true)[0]).PerformClick();
            }
            Assert.Equal(R.iString.common_error, caption);
            Assert.Equal(5996, DeviceDao.getDevices().Single(x => x.id == devices[1].id).port);
        }
        finally
        {
            closer.Dispose();
            devices.Where(d => manager.getDevice(d.id) != null).ToList().ForEach(d => manager.removeDevice(manager.getDevice(d.id).deviceData));
        }
    }
}
