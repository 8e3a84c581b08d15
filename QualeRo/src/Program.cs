using System;
using System.IO;
using System.Windows.Forms;
using Alert;
using Alert.Mail;
using DAO;
using Monitor;
using QualeRo.Asset;
using QualeRo.Main;
using QualeRo.Preference;
using Util.Sqlite;

namespace QualeRo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            start();
            try
            {
                Application.Run(new FormMain());
            }
            finally
            {
                exit();
            }
        }

        /// <summary>
        /// 启动步骤：数据库、设置、语言、协议、告警接收、设备
        /// </summary>
        internal static void start()
        {
            string db = Path.Combine(Path.Combine(Application.StartupPath, "db"), "main.db");
            if (!File.Exists(db))
                SqliteUtil.executeSql(DAO.DAO.CONNECT_STR_MAIN, File.ReadAllText(Path.Combine(Path.Combine(Application.StartupPath, "db"), "main.sql")));
            Preference.Preference.init();
            MailService.getInstance().setEnable(Preference.Preference.AlertEmail);
            AssetManager.init();
            MonitorManager monitor = MonitorManager.getInstance().initProtocol(MyCulture.Lang);
            AlertManager.getInstance().registerAlertParser(monitor.parseAlertMessage);
            monitor.registerAlertReciever(AlertManager.getInstance().producer);
            // the stocks' first use comes from this one thread, before any inverter timer produces
            PowerStock.getInstance();
            EnergyStock.getInstance();
            monitor.init(DeviceDao.getDevices());
            monitor.setReadTimeout(Preference.Preference.ReadOutTime);
            monitor.setWriteTimeout(Preference.Preference.WriteOutTime);
        }

        internal static void exit()
        {
            MonitorManager.getInstance().stop();
            AlertManager.getInstance().exit();
            MailService.getInstance().exit();
            PowerStock.getInstance().exit();
            EnergyStock.getInstance().exit();
        }
    }
}
