/*
 * Holds SMTP settings as plain fields and offers a one-shot test send. MailServerInfo is the
 * settings record that MailService copies through clone. MailTest keeps its own settings, filled
 * by setService or the properties, and test builds and sends a single plain-text message with
 * them.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Threading;

namespace Alert.Mail
{
	public class MailServerInfo
	{
		public string host;
		public int port;
		public string subject;
		public string userName;
		public string password;

		public int timeout;
		public bool enableSsl;

		/// <summary>
		/// Field-by-field copy; changing a field on either object afterwards leaves the other
		/// unchanged.
		/// </summary>
		public MailServerInfo clone()
		{
			MailServerInfo obj = new MailServerInfo();
			obj.host = this.host;
			obj.port = this.port;
			obj.subject = this.subject;
			obj.userName = this.userName;
			obj.password = this.password;
			obj.timeout = this.timeout;
			obj.enableSsl = this.enableSsl;
			return obj;
		}
	}

	public class MailTest
	{
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MailTest));

		private const string MAIL_TEST_SUBJECT = "QualeRo Mail Test";
		/// <summary>
		/// {0} is filled with the local send time in yyyy-MM-dd HH:mm:ss:fff form.
		/// </summary>
		private const string MAIL_TEST_BODY = "{0} Mail test.";
		private const string MAIL_TEST_DISPLAYNAME = "QualeRo";

		string _host = null;
		int _port;
		int _timeout;
		bool _enableSSL = false;
		string _userName = null;
		string _password = null;
		string _address = null;
		string _displayName = null;

		public string host { get { return _host; } set { _host = value; } }
		public int port { get { return _port; } set { _port = value; } }
		public int timeout { get { return _timeout; } set { _timeout = value; } }
		public bool enableSSL { get { return _enableSSL; } set { _enableSSL = value; } }
		public string userName { get { return _userName; } set { _userName = value; } }
		public string password { get { return _password; } set { _password = value; } }
		public string address { get { return _address; } set { _address = value; } }
		public string displayName { get { return _displayName; } set { _displayName = value; } }

		/// <summary>
		/// Returns this so a call to test can follow directly; omitted arguments give a 5000 ms
		/// timeout, port 25 and no SSL.
		/// </summary>
		public MailTest setService(string host, string userName, string password, int timeout = 5000, int port = 25, bool enableSSL = false)
		{
			this.host = host;
			this.userName = userName;
			this.password = password;
			this.timeout = timeout;
			this.port = port;
			this.enableSSL = enableSSL;
			return this;
		}

		public void test(string address)
		{
			try
			{
				using SmtpClient smpt = new SmtpClient();
				smpt.Credentials = new NetworkCredential(userName, password);
				smpt.Host = host;
				smpt.Port = port;
				smpt.Timeout = timeout;
				smpt.EnableSsl = enableSSL;

				using MailMessage msg = new MailMessage();
				msg.To.Add(address);
				msg.SubjectEncoding = System.Text.Encoding.UTF8;
				msg.Body = string.Format(MAIL_TEST_BODY, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
				msg.BodyEncoding = System.Text.Encoding.UTF8;
				msg.IsBodyHtml = false;
				msg.Priority = MailPriority.High;
				// userName doubles as the sender address, so it must parse as a mail address; a
				// null displayName falls back to MAIL_TEST_DISPLAYNAME.
				msg.From = new MailAddress(userName, displayName ?? MAIL_TEST_DISPLAYNAME, System.Text.Encoding.UTF8);
				msg.Subject = MAIL_TEST_SUBJECT;
				smpt.Send(msg);
			}
			catch (Exception e)
			{
				log.Error(e.Message, e);
				// After logging, the exception is rethrown so the caller learns the test failed,
				// unlike MailService.sendMail, which only logs.
				throw;
			}
		}
	}
}
