/*
 * Queues alerts from any caller and hands them to one background thread that, for each alert,
 * raises pushEvent, stores the alert through AlertDao and queues a mail to every receiver via
 * MailService. The first producer call starts that thread and subscribes a debug logger to
 * pushEvent. Both sides share buffer under lockObj, with Monitor.Wait/Pulse signalling new data.
 * Mail text depends on a parser set through registerAlertParser, and exit stops intake and ends
 * the consumer loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Model;
using System.Threading;
using DAO;
using Model.View;
using Model.Delegate;

namespace Alert
{
	/// <summary>
	/// Turns an alert into the text that follows the timestamp in each mail body.
	/// </summary>
	public delegate string ParseAlertCallback(AlertData message);

	public sealed class AlertManager
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(AlertManager));

		private static AlertManager instance = null;

		public static AlertManager getInstance()
		{
			if (instance == null)
				instance = new AlertManager();
			return instance;
		}

		public event AlertCallback pushEvent;
		private object lockObj = new object();
		private Queue<AlertData> buffer = new Queue<AlertData>();
		private Thread consumeThread = null;
		private volatile bool exitFlag = false;
		private ParseAlertCallback alertParseMethod;

		private AlertManager()
		{
		}

		private void pushEventTrace(AlertData alarm)
		{
			log.Debug(alarm.message);
		}

		private void consume()
		{
			// Items still in buffer when exitFlag turns true are not processed.
			while (!exitFlag)
			{
				AlertData alertData = null;
				try
				{
					System.Threading.Monitor.Enter(lockObj);
					if (buffer.Count == 0 && !exitFlag)
					{
						log.Info("事件队列无数据，消费者等待...");
						System.Threading.Monitor.Wait(lockObj);
					}

					// A wake from exit, or from a producer that dropped its item because the queue
					// was full, leaves the queue empty; the loop then rechecks exitFlag.
					if(buffer.Count == 0)
						continue;

					alertData = buffer.Dequeue();
				}
				catch(Exception e)
				{
					log.Error(e.Message, e);
				}
				finally{
					System.Threading.Monitor.Exit(lockObj);
				}

				if (alertData == null)
				{
					continue;
				}

				// A failure in any step below abandons the rest of this alert only; the loop goes
				// on with the next one.
				try
				{
					if (pushEvent != null)
						pushEvent(alertData);
						
					AlertDao.insert(alertData);
					List<ViewAlertRelationUser> users = ViewAlertRelationUserDao.getAllRecieverOfAlert(alertData);
					foreach (ViewAlertRelationUser user in users)
					{
						string message = string.Empty;
						if (alertParseMethod != null)
						{
							// The body is the alert time in yyyy-MM-dd HH:mm:ss form, a space,
							// then the parser's text; MailService queues it only while it is
							// enabled.
							message = alertData.dtime.ToString("yyyy-MM-dd HH:mm:ss") + " " + alertParseMethod(alertData);
							Mail.MailService.getInstance().producer(user.email, message);
						}
						else
							log.Error("无法翻译事件消息");
					}
				}
				catch(Exception e)
				{
					log.Error(e.Message, e);
				}
			}
			log.Info("线程：" + Thread.CurrentThread.Name + " 已经退出。");
		}

		public void producer(AlertData alertMessage)
		{
			if (exitFlag)
				return;

			// The lock covers the null check, so only one consumer thread is started and
			// pushEventTrace is subscribed once.
			lock (lockObj)
			if (consumeThread == null)
			{
				consumeThread = new Thread(new ThreadStart(consume));
				consumeThread.Name = "事件管理器";
				consumeThread.Start();

				pushEvent += new AlertCallback(pushEventTrace);
			}

			// If the lock is not taken within 500 ms, the alert is dropped without a log entry;
			// the check is Count > 1000, so up to 1001 items can wait.
			if (System.Threading.Monitor.TryEnter(lockObj, 500))
			{
				if (buffer.Count > 1000)
					log.Info("缓冲区数据太多，生产者放弃生产");
				else
					buffer.Enqueue(alertMessage);

				System.Threading.Monitor.Pulse(lockObj);
				System.Threading.Monitor.Exit(lockObj);
			}
		}

		public void registerAlertParser(ParseAlertCallback alertParseMethod)
		{
			this.alertParseMethod = alertParseMethod;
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
}
