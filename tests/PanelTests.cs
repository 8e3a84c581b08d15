using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAO;
using Model;
using Model.SolarType;
using Monitor;
using QualeRo.Device.Invertor;
using QualeRo.Main;
using Xunit;

// Issue 10: the station dashboard takes an offline inverter's energy from its stored records
// (today's last daily value, the last total value ever). Needs DISPLAY (Xvfb).
[Collection("DataDirectory")]
public class PanelTests
{
    static DeviceData StoredInverter(int port)
    {
        string dir = Tests.DaoTests.FreshDataDirectory();
        MonitorManager manager = Tests.DaoTests.Protocol("paneltest", 1, 77, "<deviceType name='PanelTest' deviceTypeId='1' protocolId='77'><function04>"
                + "<signal address='7' parse='uint16' factor='10' unit='kW' signalCode='outputPower' unitFactor='1000'>Power</signal>"
                + "<signal address='8' parse='uint16' factor='10' unit='kWh' signalCode='dailyEnergy' unitFactor='1000'>Daily</signal>"
                + "<signal address='9' parse='uint32' factor='10' unit='kWh' signalCode='totalEnergy' unitFactor='1000'>Total</signal>"
                + "</function04></deviceType>");
        var d = new DeviceData { name = "inv-offline", deviceTypeId = 1, protocolId = 77, fileName = "paneltest.xml", capacity = 35,
            portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = port, slaveId = 1, writeDBInterval = 60,
            createDateTime = DateTime.Now, devcieInstallDateTime = DateTime.Now };
        DeviceDao.insertDevice(d);
        // d.id is only read after insertDevice, which fills it in.
        DataDao.addDbFile(Path.Combine(dir, "db", d.id + ".db"));
        DataDao.createTable(d.id, manager.getDeviceType(1, 77));
        return d;
    }

    static object Get(CSolarStation station, string name) =>
        typeof(CSolarStation).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(station);

    [Fact]
    public void DashboardTakesOfflineInverterEnergyFromStoredRecords()
    {
        MonitorManager manager = MonitorManager.getInstance();
        // Nothing listens on this port in this test and the manager is not started, so the
        // inverter stays offline.
        DeviceData d = StoredInverter(5998);
        var columns = new List<string> { "sid_04_8", "sid_04_9" };
        // Today minus two hours falls on yesterday at 22:00. Its daily 60 must not count, only
        // today's 5.5.
        DataDao.insert(d.id, DateTime.Today.AddHours(-2), columns, new List<string> { "60", "12300" });
        DataDao.insert(d.id, DateTime.Now.AddSeconds(-1), columns, new List<string> { "5.5", "12305.5" });
        manager.addDevice(d, false);
        try
        {
            Assert.NotEqual(EDeviceConnectState.CONNECT_SUCCESS, manager.getDevice(d.id).connectState);
            using (CSolarStation station = new CSolarStation())
            {
                station.solarRefresh();
                // One device with capacity 35, today's last daily value 5.5, and the last total
                // 12305.5.
                Assert.Equal(new object[] { 1, 35.0, 5.5, 12305.5 }, new[] { "StationDeviceCount", "StationCapacity", "StationDailyEnergy", "StationTotalEnergy" }.Select(n => Get(station, n)));
            }
        }
        finally
        {
            manager.removeDevice(manager.getDevice(d.id).deviceData);
        }
    }

    // Issue 15: once a polled inverter is reported offline, its power no longer counts on the dashboard.
    [Fact]
    public void DashboardDropsThePowerOfAnInverterThatGoesOffline()
    {
        MonitorManager manager = MonitorManager.getInstance();
        int port = ModbusTests.FreePort();
        // Address 7 holds 155, which with factor 10 gives the 15.5 kW asserted below.
        var sim = new DeviceSim.Sim("tcp", port, "1 4 7 155\n1 4 8 60\n1 4 9 0\n1 4 10 12300");
        sim.Start();
        DeviceData d = StoredInverter(port);
        d.interruptType = (int)InterruptType.suddenness;
        manager.addDevice(d, false);
        Monitor.Device device = manager.getDevice(d.id);
        try
        {
            manager.start();
            using (CSolarStation station = new CSolarStation())
            {
                // Waits up to 150 × 100 ms = 15 s without failing. The assertion after it catches
                // a device that never connected.
                for (int i = 0; i < 150 && device.connectState != EDeviceConnectState.CONNECT_SUCCESS; i++)
                    System.Threading.Thread.Sleep(100);
                station.solarRefresh();
                Assert.Equal(15.5, Get(station, "StationPower"));
                sim.Stop();
                for (int i = 0; i < 150 && device.connectState != EDeviceConnectState.CONNECT_FALSE; i++)
                    System.Threading.Thread.Sleep(100);
                station.solarRefresh();
                Assert.Equal(0.0, Get(station, "StationPower"));
            }
        }
        finally
        {
            manager.stop();
            sim.Stop();
            manager.removeDevice(d);
        }
    }

    // Issue 13: after switching panels, 开机 on the real-data view reaches the selected panel's
    // inverter, not the one the shared view was first built for.
    [Fact]
    public void TurnOnReachesThePanelsOwnInverter()
    {
        Tests.DaoTests.FreshDataDirectory();
        MonitorManager manager = Tests.DaoTests.Protocol("turnontest", 1, 410, "<deviceType name='TurnOnTest' deviceTypeId='1' protocolId='410'>"
                + "<function04><signal address='0' parse='uint16'>Power</signal></function04><function02><signal address='0' v0='0' v1='1' init='0'>Run</signal></function02></deviceType>");
        int port = ModbusTests.FreePort();
        // Both slaves start at 0, so only a write can change them.
        var sim = new DeviceSim.Sim("tcp", port, "1 3 24603 0\n2 3 24603 0");
        sim.Start();
        var devices = new ushort[] { 1, 2 }.Select(slave => new DeviceData { name = "inv" + slave, deviceTypeId = 1, protocolId = 410, fileName = "turnontest.xml",
            portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = port, slaveId = slave, writeDBInterval = 60,
            createDateTime = DateTime.Now, devcieInstallDateTime = DateTime.Now }).ToList();
        Timer closer = ScreenTests.CloseMessageBoxes();
        // Calls the protected OnClick through reflection. Find searches nested controls, and [0]
        // throws when the name is absent.
        Action<Control, string> click = (c, name) => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(c.Controls.Find(name, true)[0], new object[] { EventArgs.Empty });
        try
        {
            using (Form host = new Form())
            {
                host.Show();
                UIInvertor panel = null;
                foreach (DeviceData d in devices)
                {
                    DeviceDao.insertDevice(d);
                    manager.addDevice(d, false);
                    // as the main window shows a selected inverter: the previous panel is disposed
                    panel?.Dispose();
                    panel = UIInvertor.createInstance(d.protocolId, d.id);
                    host.Controls.Add(panel);
                    // Every panel toggles the tabs twice before the next one is created.
                    foreach (string tab in new[] { "labRealData", "labRealLine", "labRealData", "labRealLine" })
                        click(panel, tab);
                }
                click(panel, "labRealData");
                click(panel, "labTurnOn");
            }
            // Only slave 2, behind the last panel, may change. Slave 1 must keep its 0.
            Assert.Equal(new ushort?[] { 0, 0x55 }, new[] { sim.Value(1, 3, 24603), sim.Value(2, 3, 24603) });
        }
        finally
        {
            closer.Dispose();
            sim.Stop();
            // Removes only devices that are still registered, so the cleanup does not fail after a
            // partial setup.
            devices.Where(d => manager.getDevice(d.id) != null).ToList().ForEach(d => manager.removeDevice(d));
        }
    }
}
