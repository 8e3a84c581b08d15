using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DAO;
using Model;
using Model.SolarType;
using Monitor;
using Xunit;

namespace Tests
{
    [Collection("DataDirectory")]
    public class StartTests
    {
        [Fact]
        public void StartLoadsShippedFilesRegistersReceiversAndStoredDevices()
        {
            // the runner runs from the output folder, which holds the shipped config, lang, protocol and db/main.sql
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            string db = Path.Combine(Application.StartupPath, "db", "main.db");
            File.Delete(db);
            // Rebuilds main.db from the shipped schema, so only the device inserted below is
            // stored.
            DAO.DAO.executeNonQuery(DAO.DAO.CONNECT_STR_MAIN, File.ReadAllText(Path.Combine(Application.StartupPath, "db", "main.sql")));
            int port = ModbusTests.FreePort();
            var device = new DeviceData { name = "inv", deviceTypeId = 1, protocolId = 1, fileName = "eapv.xml", portType = PortType.MODBUS_TCP_IP,
                ip = "127.0.0.1", port = port, slaveId = 1, writeDBInterval = 60, interruptType = (int)InterruptType.suddenness,
                createDateTime = DateTime.Now, devcieInstallDateTime = DateTime.Now };
            DeviceDao.insertDevice(device);
            var registers = new StringBuilder();
            // Fills 13 input, discrete and holding addresses so that polls of this device get
            // replies.
            for (int i = 0; i < 13; i++)
                registers.AppendFormat("1 4 {0} 0\n1 2 {0} 0\n1 3 {1} 65\n", i, 323 + i);
            registers.Append("1 3 24603 0\n");
            var sim = new DeviceSim.Sim("tcp", port, registers.ToString());
            sim.Start();

            // Program.start is private and static, so it is reached through reflection.
            typeof(QualeRo.Main.FormMain).Assembly.GetType("QualeRo.Program")
                .GetMethod("start", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            MonitorManager manager = MonitorManager.getInstance();
            try
            {
                Assert.Equal(4000, QualeRo.Preference.Preference.ReadOutTime);
                Assert.NotNull(manager.getDeviceType(1, 2));
                Assert.Equal(port, manager.getDevice(device.id).deviceData.port);

                manager.start();
                int total = 0;
                // Polls for up to 15 s until at least one alert of this device is stored today.
                for (int i = 0; i < 150 && total == 0; i++)
                {
                    Thread.Sleep(100);
                    AlertDao.select(device.id, DateTime.Today, DateTime.Today.AddDays(1), out total, 1, 10);
                }
                Assert.True(total > 0, "no alert of the device reached AlertDao");
            }
            finally
            {
                manager.stop();
                manager.removeDevice(device);
                sim.Stop();
            }
        }
    }
}
