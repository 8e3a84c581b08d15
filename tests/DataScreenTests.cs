using System;
using System.IO;
using System.Reflection;
using DAO;
using Model;
using Model.SolarType;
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
        string dir = Tests.DaoTests.FreshDataDirectory();
        foreach (string name in new[] { "A", "B" })
            DeviceDao.insertDevice(new DeviceData { name = name, createDateTime = DateTime.Today, devcieInstallDateTime = DateTime.Today, fileName = "eapv.xml",
                portType = PortType.MODBUS_TCP_IP, ip = "127.0.0.1", port = 502, slaveId = 1, deviceTypeId = (int)EDeviceType.INVERTOR, protocolId = 1 });
        // ids no running monitor knows, so the report takes no total from a device's readings
        DAO.DAO.executeNonQuery(DAO.DAO.CONNECT_STR_MAIN, "update tbDevice set id = id + 9000;");
        EnergyDao.replaceInto(9001, new DateTime(2023, 5, 2), "1.5");
        EnergyDao.replaceInto(9002, new DateTime(2023, 5, 2), "2.5");

        Assembly app = typeof(FormSolarReport).Assembly;
        object data = Activator.CreateInstance(app.GetType("QualeRo.Menu.SolarStationData"), true);
        data.GetType().GetMethod("LoadData").Invoke(data, new object[] { 2023, 5 });
        object report = Activator.CreateInstance(app.GetType("QualeRo.Menu.SolarReport"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { "P" }, null);
        string file = Path.Combine(dir, "r.xls");
        report.GetType().GetMethod("BindData").Invoke(report, new[] { data });
        report.GetType().GetMethod("ExportReport").Invoke(report, new object[] { file });

        using (FileStream fs = File.OpenRead(file))
        {
            var sheet = new HSSFWorkbook(fs).GetSheetAt(1); // day 2
            Assert.Equal("4", sheet.GetRow(3).GetCell(1).ToString());
            Assert.Equal(new[] { "A", "1.5", "B", "2.5" }, new[] { sheet.GetRow(4).GetCell(0).ToString(), sheet.GetRow(5).GetCell(1).ToString(),
                sheet.GetRow(4).GetCell(4).ToString(), sheet.GetRow(5).GetCell(5).ToString() });
        }
    }
}
