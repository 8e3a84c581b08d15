/*
 * Holds the application settings as static state backed by config\system.xml beside the
 * executable. init must run first: it reads every setting, sets the language through MyCulture,
 * and passes the mail server settings to MailService. Each property setter writes its new value to
 * the file through updateValue or updateMailConfig before storing it in memory, so a failed write
 * leaves the old value in place. The mail-related setters also update MailService. Every setter
 * call loads and rewrites the whole file.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Text;
using log4net;
using Model;
using System.Drawing.Printing;
using DevExpress.XtraCharts;
using Alert.Mail;

namespace QualeRo.Preference
{
    public class Preference
    {
        protected static readonly ILog log = LogManager.GetLogger(typeof(Preference));
        public const string URL = "http://www.vendor.example";

        public const string SCREEN_TITLE_DEFAULT = "PV Station";


        public const int SCREEN_REFRESH_INTERVAL_DEFAULT = 10;

        public const double PRICE_DEFAULT = 1;

        public const double FACTOR_CO2_DEFAULT = 0.997;

        public const double FACTOR_SO2_DEFAULT = 0.03;

        /// <summary>
        /// READ_OUTTIME and WRITE_OUTTIME hold the same element names as TAG_READTIME and
        /// TAG_WRITETIME. The setters use the first pair and init uses the second, so the two pairs
        /// must stay equal.
        /// </summary>
        public const string READ_OUTTIME = "readOutTime";
        public const int READ_OUTTIME_DEFAULT = 4000;
        public const string WRITE_OUTTIME = "writeOutTime";
        public const int WRITE_OUTTIME_DEFAULT = 4000;

        public const string KEY_REG = "QualeRo";



        private const string PATH = "config\\system.xml";

        private const string TAG_EMAIL = "mail";
        private const string TAG_PRICE = "price";
        private const string TAG_CO2 = "co2";
        private const string TAG_SO2 = "so2";

        private const string TAG_READTIME = "readOutTime";
        private const string TAG_WRITETIME = "writeOutTime";
        private const string TAG_ALERT_EMAIL = "alert_email";
        private const string TAG_ALERT_NOTIFY = "alert_notify";
        
        public const int MAX_DEVICE_COUNT = 300;

        private const string TAG_SCREEN_TITLE = "screen_title";
        private const string TAG_SCREEN_REFRESH_INTERVAL = "screen_refresh_interval";

        private static double price;

        public static double Price
        {
            get { return Preference.price; }
            set { 
                // The value is written with the current culture's ToString, and init reads it back
                // with double.Parse under the current culture. The pair round-trips only while
                // that culture stays the same.
                updateValue(TAG_PRICE,value.ToString()); 
                Preference.price = value; }
        }

        private static double factorCO2;
        public static double FactorCO2
        {
            get { return Preference.factorCO2; }
            set { 
                updateValue(TAG_CO2,value.ToString()); 
                Preference.factorCO2 = value; }
        }

        private static double factorSO2;
        public static double FactorSO2
        {
            get { return Preference.factorSO2; }
            set { 
                updateValue(TAG_SO2,value.ToString()); 
                Preference.factorSO2 = value; }
        }

        private static bool alertNotify;
        public static bool AlertNotify
        {
            get { return Preference.alertNotify; }
            set
            {
                // Stored as lowercase "true" or "false", because init treats only the exact text
                // "true" as true.
                updateValue(TAG_ALERT_NOTIFY , value ? "true" : "false");
                Preference.alertNotify = value;
            }
        }

        private static bool alertEmail;
        public static bool AlertEmail
        {
            get { return Preference.alertEmail; }
            set { 
                updateValue(TAG_ALERT_EMAIL,value?"true":"false");
                // The mail service is switched after the file write succeeds and before the field
                // changes, so both end up following the same value.
                MailService.getInstance().setEnable(value);
                Preference.alertEmail = value; }
        }

        private static MailServerInfo mailServerInfo;
        public static MailServerInfo MailServerInfo
        {
            get { return Preference.mailServerInfo; }
            set {
                // The file is written before the live mail service is refreshed, so a failed write
                // leaves the service unchanged.
                updateMailConfig(value);
                MailService.getInstance().refreshServer(value);
                Preference.mailServerInfo = value; }
        }

        private static int readoutTime;
        public static int ReadOutTime
        {
            get { return Preference.readoutTime; }
            set { 
                updateValue(Preference.READ_OUTTIME,value.ToString());
                Preference.readoutTime = value; }
        }

        private static int writeoutTime;
        public static int WriteOutTime
        {
            get { return Preference.writeoutTime; }
            set {
                updateValue(Preference.WRITE_OUTTIME, value.ToString());
                Preference.writeoutTime = value; }
        }

        private static string screenTitle;
        public static string ScreenTitle
        {
            get { return Preference.screenTitle; }
            set
            {
                updateValue(TAG_SCREEN_TITLE, value);
                Preference.screenTitle = value;
            }
        }

        private static int screenRefreshInterval;
        public static int ScreenRefreshInterval
        {
            get { return Preference.screenRefreshInterval; }
            set
            {
                updateValue(Preference.TAG_SCREEN_REFRESH_INTERVAL, value.ToString());
                Preference.screenRefreshInterval = value;
            }
        }

        private static String getPath() {

            // Always builds a backslash-separated path under the startup folder.
            return Application.StartupPath+"\\"+PATH;
        }




        private static void initEmailServer()
        {
        }

        public static void init()
        {
            // Every element read below must exist and parse. A missing element throws
            // NullReferenceException and a malformed number throws FormatException, which aborts
            // init and leaves the later settings unset.
            using (FileStream file=File.Open(getPath(),FileMode.Open))
            {
            XmlDocument doc=new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            XmlNode rootNode=doc.LastChild;
            

            XmlNode node;
            node = rootNode.SelectSingleNode(TAG_PRICE);
            price= double.Parse(node.InnerText);
            
            node = rootNode.SelectSingleNode(TAG_CO2);
            factorCO2 = double.Parse(node.InnerText);

            node = rootNode.SelectSingleNode(TAG_SO2);
            factorSO2 = double.Parse(node.InnerText);

            node = rootNode.SelectSingleNode(TAG_READTIME);
            readoutTime = int.Parse(node.InnerText);

            node = rootNode.SelectSingleNode(TAG_WRITETIME);
            writeoutTime= int.Parse(node.InnerText);

            node = rootNode.SelectSingleNode(TAG_SCREEN_REFRESH_INTERVAL);
            screenRefreshInterval= int.Parse(node.InnerText);

            // The language is set before the title so that the empty-title default below can test
            // MyCulture.Lang.
            node = rootNode.SelectSingleNode("lang");
            MyCulture.initLang(node.InnerText);

            node = rootNode.SelectSingleNode(TAG_SCREEN_TITLE);
            // An empty title selects a default by language. The localized text is copied from the
            // string table as it stands now, so a later reload of that table does not change
            // screenTitle.
            if (node.InnerText.Length < 1)
            {
                if (MyCulture.Lang == "zh-CN")
                    screenTitle = Model.R.iString.system_pvPowerPlant;
                else
                    screenTitle = "Solar PV Station";

            }
            else
                screenTitle = node.InnerText;

            node = rootNode.SelectSingleNode(TAG_ALERT_NOTIFY);
            // Any text other than exactly "true", such as "True", reads as false.
            alertNotify = node.InnerText == "true" ? true : false;

            node = rootNode.SelectSingleNode(TAG_ALERT_EMAIL);
            alertEmail = node.InnerText == "true" ? true : false;

            // All seven mail attributes must be present, port and timeout must be integers, and
            // only the text "true" enables SSL.
            mailServerInfo = new MailServerInfo();
            node = rootNode.SelectSingleNode(TAG_EMAIL);
            mailServerInfo.host = node.Attributes["host"].Value;
            mailServerInfo.port = int.Parse(node.Attributes["port"].Value);
            mailServerInfo.subject = node.Attributes["subject"].Value;
            mailServerInfo.userName = node.Attributes["userName"].Value;
            mailServerInfo.password = node.Attributes["password"].Value;
            mailServerInfo.timeout = int.Parse(node.Attributes["timeout"].Value);
            mailServerInfo.enableSsl = (node.Attributes["enableSsl"].Value == "true" ? true : false);
            MailService service = MailService.getInstance();
            // The loaded settings go straight to the mail service, bypassing the MailServerInfo
            // setter, so nothing is written back to the file.
            service.refreshServer(mailServerInfo);
            }

        }

        /// <summary>
        /// Requires the mail element to exist with all seven attributes already present. The
        /// attributes are updated in place, never created.
        /// </summary>
        private static void updateMailConfig(MailServerInfo info)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(getPath());
            XmlNode rootNode = doc.LastChild;

            XmlNode node;
            node = rootNode.SelectSingleNode(TAG_EMAIL);
            node.Attributes["host"].Value = info.host;
            node.Attributes["port"].Value = info.port.ToString();
            node.Attributes["subject"].Value = info.subject;
            node.Attributes["userName"].Value = info.userName;
            node.Attributes["password"].Value = info.password;
            node.Attributes["timeout"].Value = info.timeout.ToString();
            node.Attributes["enableSsl"].Value = info.enableSsl ? "true" : "false";

            using (XmlTextWriter xmlWriter = new XmlTextWriter(getPath(), Encoding.UTF8))
            {
                xmlWriter.Formatting = System.Xml.Formatting.Indented; //设定缩进
                doc.Save(xmlWriter);
            }
            
        }

		public static void updateValue(string name,string value)
		{
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
             doc.Load(getPath());
            XmlNode rootNode = doc.LastChild;

            // Only direct children of the root are searched and only the first match is changed.
            // An unknown name leaves the document as it was, but the file is still rewritten.
            foreach (XmlNode element in rootNode.ChildNodes) {
                
				if (element.Name==name) {
					element.InnerText=value;
					break;
				}
			}
			// The whole file is replaced with indented UTF-8 output, not just the changed element.
			using (XmlTextWriter xmlWriter=new XmlTextWriter(getPath(),Encoding.UTF8))
			{
            // 设定缩进
			xmlWriter.Formatting=System.Xml.Formatting.Indented;
			doc.Save(xmlWriter);
			}

		}


    }


}
