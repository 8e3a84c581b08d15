/*
 * Sends plain-text mails on one background thread. producer queues a recipient and body while the
 * service is enabled, and consume dequeues and sends each one with the SMTP settings last given to
 * refreshServer. buffer is guarded by lockObj with Monitor.Wait/Pulse, while the settings sit
 * behind a ReaderWriterLock so a refresh can replace them as sends read them. setEnable must be
 * called with true before anything is queued, and exit ends the sending thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Threading;

namespace Alert.Mail
{
	public class MailService
	{
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(AlertManager));

		private static MailService instance = null;

		public static MailService getInstance()
		{
			if (instance == null)
				instance = new MailService();
			return instance;
		}

		private volatile bool enable = false;
		private object lockObj = new object();
		private Queue<MailRecieverMessage> buffer = new Queue<MailRecieverMessage>();
		private Thread consumeThread = null;
		private volatile bool exitFlag = false;

		private MailServerInfo mailServerInfo = null;
		private ReaderWriterLock rwl = new ReaderWriterLock();

		private MailService()
		{
		}

		/// <summary>
		/// Stores a copy of info, so later changes the caller makes to its own object don't reach
		/// sending; waits up to 1 s for the writer lock.
		/// </summary>
		public void refreshServer(MailServerInfo info)
		{
			rwl.AcquireWriterLock(1000);
			try{
				mailServerInfo = info.clone();
			}
			catch (Exception) {
				throw;
			}
			finally {
				rwl.ReleaseWriterLock();
			}
		}

		/// <summary>
		/// Returns the stored copy itself, not another clone.
		/// </summary>
		public MailServerInfo getConfig()
		{
			return mailServerInfo;
		}

		public void setEnable(bool enable)
		{
			this.enable = enable;
		}

		/// <summary>
		/// Every failure, including a null mailServerInfo before any refreshServer call, is logged
		/// and the mail is dropped with no retry.
		/// </summary>
		private void sendMail(MailRecieverMessage message)
		{
			try
			{
				using SmtpClient smpt = new SmtpClient();
				try
				{
					rwl.AcquireReaderLock(500);
					smpt.Credentials = new NetworkCredential(mailServerInfo.userName, mailServerInfo.password);
					smpt.Host = mailServerInfo.host;
					smpt.Timeout = mailServerInfo.timeout;
					smpt.Port = mailServerInfo.port;
					smpt.EnableSsl = mailServerInfo.enableSsl;
				}
				catch(Exception e){
					log.Error(e.Message, e);
				}
				finally
				{
					rwl.ReleaseReaderLock();
				}

				using MailMessage msg = new MailMessage();
				msg.To.Add(message.RecAdr);
				msg.SubjectEncoding = System.Text.Encoding.UTF8;
				msg.Body = message.Body;
				msg.BodyEncoding = System.Text.Encoding.UTF8;
				msg.IsBodyHtml = false;
				msg.Priority = MailPriority.High;
				msg.From = new MailAddress(mailServerInfo.userName, mailServerInfo.userName, System.Text.Encoding.UTF8);
				msg.Subject = mailServerInfo.subject;
				smpt.Send(msg);
			}
			catch (Exception e) {
				log.Error(e.Message, e);
			}
		}

		private void consume()
		{
			while (true)
			{
				MailRecieverMessage mail;
				lock (lockObj)
				{
					// The wait sits inside an if, not a loop, so after waking the queue can still
					// be empty when exit pulsed; exitFlag is checked before dequeuing for that
					// case.
					if (buffer.Count == 0 && !exitFlag)
					{
						log.Info("事件队列无数据，消费者等待...");
						System.Threading.Monitor.Wait(lockObj);
					}

					// Once exitFlag is set, the loop ends even if mails are still queued.
					if(exitFlag){
						break;
					}

					mail = buffer.Dequeue();
				}
				try
				{
					sendMail(mail);
				}
				catch(Exception e)
				{
					log.Error(e.Message, e);
				}
			}
			log.Info("线程：" + Thread.CurrentThread.Name + " 已经退出。");
		}

		public void producer(string emailAddress, string message)
		{
			// While disabled, messages are discarded and no thread is started.
			if (!enable)
				return;

			if (consumeThread == null)
			{
				consumeThread = new Thread(new ThreadStart(consume));
				consumeThread.Name = "邮件发送器";
				consumeThread.Start();
			}

			// Same intake rule as AlertManager.producer: a 500 ms lock timeout drops the mail
			// silently, and up to 1001 mails can be queued.
			if (System.Threading.Monitor.TryEnter(lockObj, 500))
			{
				if (buffer.Count > 1000)
					log.Info("缓冲区数据太多，生产者放弃生产");
				else
				{
					MailRecieverMessage mailMesage = new MailRecieverMessage();
					mailMesage.RecAdr = emailAddress;
					mailMesage.Body = message;
					buffer.Enqueue(mailMesage);
				}
				System.Threading.Monitor.Pulse(lockObj);
				System.Threading.Monitor.Exit(lockObj);
			}
		}

		public void exit()
		{
			exitFlag = true;
			lock (lockObj)
			{
				System.Threading.Monitor.Pulse(lockObj);
			}
		}
	}

	/// <summary>
	/// One queued mail: recipient address and body text.
	/// </summary>
	class MailRecieverMessage
	{
		public string Body;
		public string RecAdr;
	}
}
