using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        static string Run(string dir)
        {
            var psi = new ProcessStartInfo("mono", "VerisonCheck.exe") { WorkingDirectory = dir, UseShellExecute = false,
                RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                // Closing standard input gives any read by the program an end of stream, so it
                // cannot wait for input.
                p.StandardInput.Close();
                // Output is read to the end before WaitForExit, so a full pipe cannot block the
                // child while the test waits.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        static object Scalar(string db, string sql)
        {
            using (var conn = new SQLiteConnection("data source=" + db))
            {
                conn.Open();
                return new SQLiteCommand(sql, conn).ExecuteScalar();
            }
        }

        [Fact]
        public void VersionCheckUpgradesOldDatabaseOnce()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "db"));
            // The program and its libraries are copied into the temp directory, which is its
            // working directory, next to the db/main.db made below.
            foreach (string f in new[] { "VerisonCheck.exe", "Util.dll", "System.Data.SQLite.dll", "libe_sqlite3.so" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
            string db = Path.Combine(dir, "db", "main.db");
            using (var conn = new SQLiteConnection("data source=" + db))
            {
                conn.Open();
                // The old table shape has no interruptType and one row, so the value the upgrade
                // gives existing rows can be checked.
                new SQLiteCommand("create table tbDevice (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, name TEXT); insert into tbDevice(name) values('a');", conn).ExecuteNonQuery();
            }

            Assert.Contains("interruptType", Run(dir));
            Assert.Equal(0L, Scalar(db, "select interruptType from tbDevice"));
            Assert.Equal(3L, Scalar(db, "select count(*) from sqlite_master where name in ('tbUnit','tbUnitDevice','index_tbUnitDevice_unitId')"));

            // A second run must add nothing again, so it must not report either change.
            string second = Run(dir);
            Assert.DoesNotContain("interruptType", second);
            Assert.DoesNotContain("tbUnit", second);
            Assert.Equal(3L, Scalar(db, "select count(*) from sqlite_master where name in ('tbUnit','tbUnitDevice','index_tbUnitDevice_unitId')"));
        }

        [Fact]
        public void UtilHelpersGiveTheirResults()
        {
            Assert.Equal("0a ff ", Util.ByteUtil.ByteArrayToString(new byte[] { 0x0A, 0xFF }));
            // The count limits the output to the first byte. Each byte becomes two lowercase hex
            // digits and a space, including after the last one.
            Assert.Equal("01 ", Util.ByteUtil.ByteArrayToString(new byte[] { 0x01, 0x02 }, 1));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Util.Encoder.MD5(" abc "));
            // Modbus RTU request 01 03 00 00 00 01 has the CRC 84 0A (low byte first)
            Assert.Equal(new byte[] { 0x84, 0x0A }, Util.Encoder.CRC_16(new byte[] { 1, 3, 0, 0, 0, 1 }));
        }

        [Fact]
        public void SharedPreferencesCommitReachesANewInstance()
        {
            var prefs = QualeRo.LSFramework.Preference.PreferenceManager.getSharedPreferences("coretest");
            Assert.True(prefs.edit().putString("s", "x").putInt32("i", 7).putDouble("d", 0.5).putBoolean("b", true).commit());
            var again = QualeRo.LSFramework.Preference.PreferenceManager.getSharedPreferences("coretest");
            Assert.Equal("x", again.getString("s", null));
            Assert.Equal(7, again.getInt32("i", 0));
            Assert.Equal(0.5, again.getDouble("d", 0));
            Assert.True(again.getBoolean("b", false));
            // a file that may only be read (here held by a reader that lets no one write) still loads
            using (File.Open(Path.Combine(System.Windows.Forms.Application.StartupPath, "config", "coretest.xml"), FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Equal("x", QualeRo.LSFramework.Preference.PreferenceManager.getSharedPreferences("coretest").getString("s", null));
        }

        [Fact]
        public void CsvExportKeepsCommasQuotesAndLineBreaksInOneField()
        {
            var dt = new System.Data.DataTable();
            dt.Columns.Add("time");
            dt.Columns.Add("text");
            dt.Rows.Add("1", "Inv 2, \"east\"\nok");
            string file = Path.GetTempFileName(), nl = Environment.NewLine;
            // toCSV is private and static, so it is reached by reflection. Renaming the type or
            // the method breaks this test.
            typeof(QualeRo.Main.FormMain).Assembly.GetType("QualeRo.Util.ExportHelper").GetMethod("toCSV", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { dt, file });
            // A field with a comma, quote or line break is quoted, with inner quotes doubled. Its
            // own \n stays, while row ends use Environment.NewLine.
            Assert.Equal("time,text" + nl + "1,\"Inv 2, \"\"east\"\"\nok\"" + nl, File.ReadAllText(file));
            File.Delete(file);
        }
    }
}
