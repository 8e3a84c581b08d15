/*
 * Buffers power readings and writes them from one background thread. producer enqueues under a
 * lock and pulses. The consumer waits while the queue is empty, dequeues one item at a time,
 * rounds its time down to a five-minute slot and stores it with PowerDao.replaceInto. The first
 * producer call that gets the lock starts the consumer thread. exit sets the flag and wakes all
 * waiters so the loop can end.
 */
using System;
using System.Collections.Generic;
using DAO;
using System.Threading;
using log4net;
using Monitor.Base;

namespace Monitor
{
    /// <summary>
    /// 存放功率数据的缓存
    /// </summary>
    public class PowerStock
    {
        private static PowerStock instance = null;

        /// <summary>
        /// 获取单一对象
        /// </summary>
        /// <returns></returns>
        public static PowerStock getInstance()
        {
            if (instance == null)
                instance = new PowerStock();
            return instance;
        }

        

        protected static readonly ILog log = LogManager.GetLogger(typeof(PowerStock));

        private object lockObj = new object();//锁对象
        private Queue<PowerData> buffer = new Queue<PowerData>();
        /// <summary>
        /// volatile so that both the loop test and producer's early check see exit's write.
        /// </summary>
        private volatile bool exitFlag = false;//是否退出
        private Thread consumeThread = null;

        private PowerStock()
        {
        }

        private void consume()
        {
            PowerData data = null;
            while (!exitFlag)
            {
                try
                {
                    System.Threading.Monitor.Enter(lockObj);
                    // exitFlag is checked under the lock too, or an exit() between the loop test
                    // and Enter pulses no one and the wait never ends.
                    if (buffer.Count == 0 && !exitFlag)
                    {
                        log.Info("功率队列无数据，消费者等待...");
                        // Wait gives up the lock until a producer's Pulse or exit's PulseAll.
                        System.Threading.Monitor.Wait(lockObj);
                    }

                    // Woken with nothing queued, which happens after exit, the loop goes back to
                    // its test.
                    if (buffer.Count == 0)
                    {
                        // The finally block still releases the lock before the loop test sees
                        // exitFlag.
                        continue;
                    }
                    data = buffer.Dequeue();
                }
                catch (Exception e)
                {
                    log.Error(e.Message, e);
                }
                finally
                {
                    System.Threading.Monitor.Exit(lockObj);
                }

                try
                {
                    //对时间进行5分钟的归整
                    int extraMinutes = data.dtime.Minute / 5 * 5;
                    DateTime myDT = new DateTime(data.dtime.Year, data.dtime.Month, data.dtime.Day, data.dtime.Hour, extraMinutes, 0);
                    
                    //存储到数据库
                    PowerDao.replaceInto(data.deviceId, myDT, data.power);
                }
                catch (Exception e)
                {
                    log.Error(e.Message, e);
                }
            }

            log.Info("线程：" + Thread.CurrentThread.Name + " 已经退出。");
        }

        internal void producer(int deviceId, DateTime dtime, string power)
        {
            // After exit, readings are ignored without touching the lock.
            if (exitFlag) return;

            //生产者
            if (System.Threading.Monitor.TryEnter(lockObj, 500))
            {
                if (consumeThread == null)
                {
                    consumeThread = new Thread(new ThreadStart(consume));
                    consumeThread.Name = "功率盘点线程";
                    consumeThread.Start();
                }

                // Once more than 1000 items are queued, new readings are dropped, yet the consumer
                // is still pulsed below.
                if (buffer.Count > 1000)
                    log.Info("缓冲区数据太多，生产者放弃生产");
                else
                {
                    PowerData values = new PowerData();
                    values.deviceId = deviceId;
                    values.dtime = dtime;
                    values.power = power;
                    buffer.Enqueue(values);
                }
                System.Threading.Monitor.Pulse(lockObj);
                System.Threading.Monitor.Exit(lockObj);
            }
        }

        /// <summary>
        /// 终止线程
        /// </summary>
        public void exit()
        {

            // Setting the flag under the lock pairs with the consumer's locked check. The woken
            // consumer writes at most one more queued item before its loop test ends it, and
            // anything left in the queue is not stored.
            System.Threading.Monitor.Enter(lockObj);
            exitFlag = true;
            System.Threading.Monitor.PulseAll(lockObj);
            System.Threading.Monitor.Exit(lockObj);
        }
    }
    /// <summary>
    /// One queued reading: device id, its raw timestamp and the power value as text.
    /// </summary>
    class PowerData
    {
        public int deviceId;
        public DateTime dtime;
        public string power;
    }
}
