/*
 * Integration tests that drive the DAO classes against a real SQLite database and check what they
 * store and read back. The constructor points the process-wide "DataDirectory" AppDomain setting
 * at a new temporary directory and builds the schema from main.sql before any test body runs. Each
 * test seeds rows through the DAO insert or replace methods, then checks them through the DAO
 * queries or through raw counts from Count. Because "DataDirectory" is shared by the whole
 * process, the xUnit collection keeps these tests from running in parallel with others in the same
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DAO;
using Model;
using Model.SolarType;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test gets a fresh data directory whose db/main.db is made from the shipped main.sql.
    /// </summary>
    [Collection("DataDirectory")]
    public class DaoTests
    {
        /// <summary>
        /// Root of this test's data directory; NewDataDb creates db/7.db under it.
        /// </summary>
        readonly string dir;
        /// <summary>
        /// Fixed day (1 May 2023) that all seeded energy, power and alert rows hang off, so the
        /// sums are fixed: for example, AddMonths(1) lands in June, which shows up as month 6 in
        /// the yearly totals.
        /// </summary>
        static readonly DateTime Day = new DateTime(2023, 5, 1);

        /// <summary>
        /// xUnit builds a new instance for every test, so each test runs against its own empty
        /// database.
        /// </summary>
        public DaoTests()
        {
            dir = FreshDataDirectory();
        }

        /// <summary>
        /// Loads a test's own protocol folder once, so no type that another test loads is
        /// registered twice, and returns the monitor.
        /// </summary>
        internal static Monitor.MonitorManager Protocol(string name, int deviceTypeId, int protocolId, string xml)
        {
            // The manager is a shared singleton, so a protocol type loaded by an earlier test is
            // still present.
            Monitor.MonitorManager manager = Monitor.MonitorManager.getInstance();
            if (manager.getDeviceType(deviceTypeId, protocolId) == null)
            {
                // The protocol folder sits beside the MonitorManager assembly, under
                // protocol/name.
                string pdir = Path.Combine(Path.GetDirectoryName(typeof(Monitor.MonitorManager).Assembly.Location), "protocol", name);
                Directory.CreateDirectory(pdir);
                File.WriteAllText(Path.Combine(pdir, name + ".xml"), xml);
                // The XML must already be on disk when initProtocol is called with the same folder
                // name.
                manager.initProtocol(name);
            }
            return manager;
        }

        /// <summary>
        /// A new data directory whose db/main.db is made from the shipped main.sql.
        /// </summary>
        internal static string FreshDataDirectory()
        {
            // The "N" format gives 32 hex digits with no dashes, so every call gets a distinct
            // directory.
            string dir = Path.Combine(Path.GetTempPath(), "qr" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "db"));
            // Mono's file dialogs fall back to the desktop when the folder they remember is gone, and refuse to save or open while it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // This must be set before the first DAO call, because it changes the process-wide
            // setting that every later connection in the process sees.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            // The whole main.sql script runs as one non-query against the new main database.
            DAO.DAO.executeNonQuery(DAO.DAO.CONNECT_STR_MAIN,
                File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "main.sql")));
            return dir;
        }

        /// <summary>
        /// Returns the first column of the first row as a long, which SQLite returns for integer
        /// results; if the query returns no row the cast fails.
        /// </summary>
        static long Count(string sql)
        {
            using (var conn = new SQLiteConnection(DAO.DAO.CONNECT_STR_MAIN))
            {
                conn.Open();
                return (long)new SQLiteCommand(sql, conn).ExecuteScalar();
            }
        }

        static DeviceData NewDevice(string name)
        {
            var d = new DeviceData { name = name, createDateTime = Day, devcieInstallDateTime = Day, capacity = 35, fileName = "eapv.xml",
                portType = PortType.MODBUS_TCP_IP, ip = "10.0.0.1", port = 502, slaveId = 3, interruptType = 1, deviceTypeId = 1, protocolId = 1 };
            // insertDevice fills in d.id, which the tests rely on to be positive and consecutive.
            DeviceDao.insertDevice(d);
            return d;
        }

        /// <summary>Device db 7 with input register 100 and holding register 12 recorded.</summary>
        void NewDataDb()
        {
            // Only registers 100 and 12 are marked for recording, so createTable makes columns
            // only for them; the select below shows id, dtime, sid_04_100 and sid_03_12, and no
            // column for 101.
            var type = new DeviceType
            {
                signalInputRegisters = new Dictionary<ushort, AnalogSignalType> { { 100, new AnalogSignalType(4) { address = 100, isRecord = true } },
                                                                                  { 101, new AnalogSignalType(4) { address = 101 } } },
                signalHoldRegisters = new Dictionary<ushort, AnalogSignalType> { { 12, new AnalogSignalType(3) { address = 12, isRecord = true, isEnum = true } } },
            };
            // The file is registered as db 7 before its table is created and filled.
            DataDao.addDbFile(Path.Combine(dir, "db", "7.db"));
            DataDao.createTable(7, type);
            // Values are passed as SQL text, so the enum value is quoted; one row falls at noon
            // yesterday and the other at 00:01 today.
            DataDao.insert(7, DateTime.Today.AddHours(-12), new List<string> { "sid_04_100", "sid_03_12" }, new List<string> { "1000", "'1'" });
            DataDao.insert(7, DateTime.Today.AddMinutes(1), new List<string> { "sid_04_100", "sid_03_12" }, new List<string> { "2500", "'2'" });
        }

        [Fact]
        public void DeviceDaoStoresDevicesWithTheirUnit()
        {
            DeviceData a = NewDevice("a"), b = NewDevice("b");
            Assert.True(a.id > 0 && b.id == a.id + 1);
            var unit = new UnitData { name = "u1" };
            UnitDao.insertUnit(unit);
            // Only b is linked to the unit, so a reads back with unitId 0 and no unit name.
            UnitDao.replaceUnitDeviceRelation(unit.id, b.id);
            b.name = "b2";
            DeviceDao.updateDevice(b);

            List<DeviceData> devices = DeviceDao.getDevices();
            Assert.Equal(new[] { "a", "b2" }, devices.Select(d => d.name));
            Assert.Equal(new[] { 0, unit.id }, devices.Select(d => d.unitId));
            Assert.Equal("u1", devices[1].unitName);
            DeviceData r = devices[0];
            // The cast to ushort and the literal 35.0 make the expected tuple's element types
            // match the fields, so the tuple comparison can succeed.
            Assert.Equal(("eapv.xml", PortType.MODBUS_TCP_IP, "10.0.0.1", 502, (ushort)3, 1, 35.0, Day),
                (r.fileName, r.portType, r.ip, r.port, r.slaveId, r.interruptType, r.capacity, r.createDateTime));
        }

        [Fact]
        public void UnitDeleteCascadesToItsDeviceLinks()
        {
            DeviceData a = NewDevice("a"), b = NewDevice("b");
            UnitData u1 = new UnitData { name = "u1" }, u2 = new UnitData { name = "u2" };
            UnitDao.insertUnit(u1);
            UnitDao.insertUnit(u2);
            UnitDao.replaceUnitDeviceRelation(u1.id, a.id);
            UnitDao.replaceUnitDeviceRelation(u2.id, b.id);

            // Called with an empty device list; the unit's links must still be gone afterwards.
            UnitDao.deleteUnitWithDevices(u1.id, new List<DeviceData>());
            Assert.Empty(UnitDao.getDeviceIdsInUnit(u1.id));
            UnitDao.deleteUnit(u2.id);
            // Both unit deletions remove their link rows, but the devices themselves remain.
            Assert.Equal(0L, Count("select count(*) from tbUnitDevice"));
            Assert.Equal(2, DeviceDao.getDevices().Count);
        }

        [Fact]
        public void DataDaoReadsBackRecordsAndCounters()
        {
            NewDataDb();
            // Only the 00:01 row falls within today, so one row with 2500 comes back; widening the
            // start to yesterday also picks up the noon row.
            DataTable dt = DataDao.select(7, DateTime.Today, DateTime.Today.AddDays(1), true);
            Assert.Equal(new[] { "id", "dtime", "sid_04_100", "sid_03_12" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Single(dt.Rows);
            Assert.Equal(2500.0, Convert.ToDouble(dt.Rows[0]["sid_04_100"]));
            Assert.Equal(2, DataDao.select(7, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), true).Rows.Count);

            Assert.Equal(25.0, DataDao.getDeviceSignalValueOfToday(7, "sid_04_100", 10, 1000));
            Assert.Equal(25.0, DataDao.getDeviceSignalValue(7, "sid_04_100", 10, 1000));
            Assert.True(DataDao.getDataBaseSize(7) > 0);
            // No 8.db was ever created, so the size reported for db 8 is 0.
            Assert.Equal(0, DataDao.getDataBaseSize(8));
        }

        [Fact]
        public void AlertDaoPagesNewestFirstWithTotal()
        {
            var inserted = new List<AlertData>();
            // Device 5 has alerts at minutes 1, 2 and 3 and one at exactly Day plus one day (24*60
            // minutes); device 6 has one at minute 4, and the SYSTEM alert uses device 0.
            foreach (var (type, device, minute) in new[] { (AlertType.DEVICE, 5, 1), (AlertType.DEVICE, 5, 3), (AlertType.SIGNAL02, 5, 2),
                (AlertType.DEVICE, 6, 4), (AlertType.SYSTEM, 0, 5), (AlertType.DEVICE, 5, 24 * 60) })
            {
                var a = new AlertData { type = type, deviceId = device, signalId = 9, dtime = Day.AddMinutes(minute), value = "v", message = "m", isAlert = true };
                AlertDao.insert(a);
                inserted.Add(a);
            }
            Assert.Equal(Enumerable.Range(inserted[0].id, 6), inserted.Select(a => a.id));

            int total;
            // The alert at exactly the range end is not counted, so total is 3; pages are 1-based
            // and newest first, so page 1 with size 2 holds minutes 3 and 2, and page 2 holds
            // minute 1.
            List<AlertData> page1 = AlertDao.select(5, Day, Day.AddDays(1), out total, 1, 2);
            Assert.Equal((3, "3,2"), (total, string.Join(",", page1.Select(a => a.dtime.Minute))));
            Assert.Equal((AlertType.DEVICE, 9, "v", "m", true), (page1[0].type, page1[0].signalId, page1[0].value, page1[0].message, page1[0].isAlert));
            Assert.Equal(1, AlertDao.select(5, Day, Day.AddDays(1), out total, 2, 2).Single().dtime.Minute);

            Assert.Equal(AlertType.SYSTEM, AlertDao.select(AlertType.SYSTEM, 0, Day, Day.AddDays(1), ref total, 1, 10).Single().type);
            Assert.Equal(1, total);
            // Across devices 5 and 6 the total is 4 (minutes 1 to 4), while the page still holds
            // only 2 alerts.
            Assert.Equal(2, AlertDao.selectAll(new List<int> { 5, 6 }, Day, Day.AddDays(1), ref total, 1, 2).Count);
            Assert.Equal(4, total);
        }

        static void SeedEnergy()
        {
            // Device 1 ends with 2.5 on 1 May, 3 on 2 May, 4 on 1 June and 5 on 31 December 2022;
            // device 2 has 1 on 1 May.
            EnergyDao.replaceInto(1, Day.AddHours(10), "1.5");
            EnergyDao.replaceInto(1, Day.AddHours(18), "2.5"); // same day: replaces 1.5
            EnergyDao.replaceInto(2, Day, "1");
            EnergyDao.replaceInto(1, Day.AddDays(1), "3");
            EnergyDao.replaceInto(1, Day.AddMonths(1), "4");
            EnergyDao.replaceInto(1, new DateTime(2022, 12, 31), "5");
        }

        [Fact]
        public void EnergyDaoSumsByDayMonthAndYear()
        {
            SeedEnergy();
            var ids = new List<int> { 1, 2 };
            // Keyed by day of month: day 1 sums to 2.5 + 1 = 3.5 and day 2 is 3.
            Assert.Equal(new Dictionary<int, double> { { 1, 3.5 }, { 2, 3 } }, EnergyDao.getMonthlyEnergy(ids, 2023, 5));
            // Keyed by month: May sums to 2.5 + 1 + 3 = 6.5 and June is 4.
            Assert.Equal(new Dictionary<int, double> { { 5, 6.5 }, { 6, 4 } }, EnergyDao.getYearlyEnergy(ids, 2023));
            // 2022 holds only the 5; 2023 sums to 6.5 + 4 = 10.5.
            Assert.Equal(new Dictionary<int, double> { { 2022, 5 }, { 2023, 10.5 } }, EnergyDao.getSumEnergy(ids, 2022, 2023));
            Assert.Equal(new Dictionary<int, double> { { 1, 1 } }, EnergyDao.getMonthlyEnergy(new List<int> { 2 }, 2023, 5));
        }

        [Fact]
        public void SolarReportDaoGivesReportSums()
        {
            SeedEnergy();
            NewDataDb();
            var ids = new List<int> { 1, 2 };
            Assert.Equal((10.5, 6.5), (SolarReportDao.getEnergySumOfYear(ids, 2023), SolarReportDao.getEnergySumOfMonth(ids, 2023, 5)));
            Assert.Equal(new Dictionary<int, double> { { 1, 3.5 }, { 2, 3 } }, SolarReportDao.getEnergySumDayOfMonth(ids, 2023, 5));
            // Keyed by device: device 1 sums to 2.5 + 3 = 5.5 in May and device 2 to 1.
            Assert.Equal(new Dictionary<int, double> { { 1, 5.5 }, { 2, 1 } }, SolarReportDao.getInvertorMonthEnergySumList(ids, 2023, 5));
            Assert.Equal(new Dictionary<int, double> { { 1, 2.5 }, { 2, 3 } }, SolarReportDao.getInvertorDayOfMonthEnergyList(1, 2023, 5));
            // This sum reads from data db 7, which is why NewDataDb is seeded here as well.
            Assert.Equal(2.5, SolarReportDao.getDeviceTotalEnergy(7, "sid_04_100", 1));
        }

        [Fact]
        public void PowerDaoSumsDevicesOnFiveMinuteKeys()
        {
            // t is 10:05, which lies on a five-minute boundary, matching the 300-second step
            // passed to select.
            DateTime t = Day.AddHours(10).AddMinutes(5);
            PowerDao.replaceInto(1, t, "2");
            PowerDao.replaceInto(1, t, "3"); // same time: replaces 2
            PowerDao.replaceInto(2, t, "1.5");
            PowerDao.replaceInto(1, t.AddMinutes(5), "1");
            PowerDao.replaceInto(1, Day.AddDays(1), "9");
            // At t the devices sum to 3 + 1.5 = 4.5; the value at Day plus one day falls outside
            // the range and is dropped.
            Assert.Equal(new Dictionary<DateTime, double> { { t, 4.5 }, { t.AddMinutes(5), 1 } },
                PowerDao.select(new List<int> { 1, 2 }, Day, Day.AddDays(1), 300));
        }

        [Fact]
        public void UserDaoAndRelationsAreStoredAndDeletedTogether()
        {
            // u2 has only an email, so its name and phone read back as null.
            UserData u1 = new UserData { name = "n", email = "a@b", phone = "1" }, u2 = new UserData { email = "c@d" };
            UserDao.insertUser(u1);
            UserDao.insertUser(u2);
            Assert.True(u1.id > 0 && u2.id == u1.id + 1);
            UserAlertRelationDao.insertUserAlertRelationList(new List<UserAlertRelationData> {
                new UserAlertRelationData { userId = u1.id, relationType = EAlertRelationType.DEVICE_ALL, deviceType = 1, deviceId = 5, signalAddress = 7 },
                new UserAlertRelationData { userId = u2.id, deviceId = 6 } });
            // DEVICE_ALL is stored as relationType 9.
            Assert.Equal(1L, Count(string.Format("select count(*) from tbUserAlertRelation where userId={0} and relationType=9 and deviceType=1 and deviceId=5 and signalAddress=7", u1.id)));
            Assert.Equal(new[] { ("n", "a@b", "1"), (null, "c@d", null) }, UserDao.getUsers().Select(u => (u.name, u.email, u.phone)));

            // Deleting the user also removes that user's alert relations, so only u2's relation
            // row remains.
            UserDao.deleteUser(u1.id);
            Assert.Equal(u2.id, UserDao.getUsers().Single().id);
            Assert.Equal((long)u2.id, Count("select userId from tbUserAlertRelation"));
        }
    }
}
