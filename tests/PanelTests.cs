using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DAO;
using Model;
using Model.SolarType;
using Monitor;
using QualeRo.Main;
using Xunit;

// Issue 10: the station dashboard takes an offline inverter's energy from its stored records
// (today's last daily value, the last total value ever). Needs DISPLAY (Xvfb).
[Collection("DataDirectory")]
public class PanelTests
{
    [Fact]
    public void DashboardTakesOfflineInverterEnergyFromStoredRecords()
    {
        string dir = Tests.DaoTests.FreshDataDirectory();
        MonitorManager manager = MonitorManager.getInstance();
        if (manager.getDeviceType(1, 77) == null)
        {
            // Its own protocol folder, so no type that another test loads is registered twice.
            string pdir = Path.Combine(Path.GetDirectoryName(typeof(MonitorManager).Assembly.Location), "protocol", "paneltest");
            Directory.CreateDirectory(pdir);
            File.WriteAllText(Path.Combine(pdir, "paneltest.xml"), "<deviceType name='PanelTest' deviceTypeId='1' protocolId='77'><function04>"
                + "<signal address='8' parse='uint16' factor='10' unit='kWh' signalCode='dailyEnergy' unitFactor='1000'>Daily</signal>"
                + "<signal address='9' parse='uint32' factor='10' unit='kWh' signalCode='totalEnergy' unitFactor='1000'>Total</signal>"
                + "</function04></deviceType>");
            manager.initProtocol("paneltest");
        }
        var d = new DeviceData { name = "inv-offline", deviceTypeId = 1, protocolId = 77, fileName = "paneltest.xml", capacity = 35,
            portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = 5998, slaveId = 1, writeDBInterval = 60,
            createDateTime = DateTime.Now, devcieInstallDateTime = DateTime.Now };
        DeviceDao.insertDevice(d);
        DataDao.addDbFile(Path.Combine(dir, "db", d.id + ".db"));
        DataDao.createTable(d.id, manager.getDeviceType(1, 77));
        var columns = new List<string> { "sid_04_8", "sid_04_9" };
        DataDao.insert(d.id, DateTime.Today.AddHours(-2), columns, new List<string> { "60", "12300" });
        DataDao.insert(d.id, DateTime.Now.AddSeconds(-1), columns, new List<string> { "5.5", "12305.5" });
        manager.addDevice(d, false);
        try
        {
            Assert.NotEqual(EDeviceConnectState.CONNECT_SUCCESS, manager.getDevice(d.id).connectState);
            using (CSolarStation station = new CSolarStation())
            {
                station.solarRefresh();
                Func<string, object> get = name => typeof(CSolarStation).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(station);
                Assert.Equal(new object[] { 1, 35.0, 5.5, 12305.5 },
                    new[] { get("StationDeviceCount"), get("StationCapacity"), get("StationDailyEnergy"), get("StationTotalEnergy") });
            }
        }
        finally
        {
            manager.removeDevice(manager.getDevice(d.id).deviceData);
        }
    }
}
