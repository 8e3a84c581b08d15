/*
 * Buffers per-device energy readings and writes them to the database on one background thread,
 * accepting readings only inside a daily time window. producer checks the exit flag and the
 * window, enqueues under lockObj and pulses; the first accepted reading starts the consumer
 * thread. consume waits on the same lock while the queue is empty, dequeues one item and does the
 * database write outside the lock. exit sets the flag and pulses so a waiting consumer wakes and
 * its loop ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using log4net;

namespace Monitor
{
    public class EnergyStock
    {
        protected static readonly ILog log = LogManager.GetLogger(typeof(EnergyStock));

        /// <summary>
        /// Guards buffer and consumeThread, and is the Monitor that producer and exit pulse and
        /// consume waits on.
        /// </summary>
        object lockObj = new object();
        static EnergyStock instance = null;
        Queue<EnergyData> buffer = new Queue<EnergyData>();
        Thread consumeThread = null;
        /// <summary>
        /// volatile so the unlocked tests in producer and at the top of the consume loop see the
        /// value exit writes.
        /// </summary>
        volatile bool exitFlag = false;

        int mEnergyStockBeginHour;
        public int energyStockBeginHour
        {
            get
            {
                return mEnergyStockBeginHour;
            }

            private set
            {
                mEnergyStockBeginHour = value;
            }
        }
        int mEnergyStockBeginMinute;
        public int energyStockBeginMinute
        {
            get
            {
                return mEnergyStockBeginMinute;
            }

            private set
            {
                mEnergyStockBeginMinute = value;
            }
        }
        int mEnergyStockEndHour;
        public int energyStockEndHour
        {
            get
            {
                return mEnergyStockEndHour;
            }

            private set
            {
                mEnergyStockEndHour = value;
            }
        }
        int mEnergyStockEndMinute;
        public int energyStockEndMinute
        {
            get
            {
                return mEnergyStockEndMinute;
            }

            private set
            {
                mEnergyStockEndMinute = value;
            }
        }

        /// <summary>
        /// Lazy creation has no locking, so the first call must come from one thread (Program.start).
        /// </summary>
        public static EnergyStock getInstance()
        {
            if (instance == null)
                instance = new EnergyStock();

            return instance;
        }

        private EnergyStock()
        {
            // The window is 04:00 to 22:00 until setEnergyStockTimespan replaces it.
            energyStockBeginHour = 04;
            energyStockBeginMinute = 00;

            energyStockEndHour = 22;
            energyStockEndMinute = 0;
        }

        /// <summary>
        /// Parses two hour:minute strings such as "04:30" and "22:00" into the window bounds. A
        /// missing colon throws IndexOutOfRangeException, a non-numeric part FormatException, an
        /// hour over 23 or minute over 59 ArgumentOutOfRangeException from DateTime, and a begin
        /// not before the end FormatException. The fields change only after every check passes, so
        /// a failed call keeps the previous window.
        /// </summary>
        public void setEnergyStockTimespan(string begin, string end)
        {
            try
            {
                string[] theBegin = begin.Split(':');
                string[] theEnd = end.Split(':');
                int hourOfDayBegin = int.Parse(theBegin[0]);
                int minuteBegin = int.Parse(theBegin[1]);
                int hourOfDayEnd = int.Parse(theEnd[0]);
                int minuteEnd = int.Parse(theEnd[1]);

                // The fixed date only lets two times of day be compared; since begin must come
                // before end on the same day, a window crossing midnight such as 22:00 to 04:00 is
                // rejected.
                DateTime dayHourBegin = new DateTime(2000, 1, 1, hourOfDayBegin, minuteBegin, 0);
                DateTime dayHourEnd = new DateTime(2000, 1, 1, hourOfDayEnd, minuteEnd, 0);

                if (dayHourBegin >= dayHourEnd)
                    throw new FormatException();

                energyStockBeginHour = hourOfDayBegin;
                energyStockBeginMinute = minuteBegin;
                energyStockEndHour = hourOfDayEnd;
                energyStockEndMinute = minuteEnd;
            }
            catch (Exception)
            {
                throw;
            }
        }

        void consume()
        {
            EnergyData data = null;

            while (!exitFlag)
            {
                try
                {
                    System.Threading.Monitor.Enter(lockObj);
                    // The flag is checked again under the lock, since exit() may have set it and
                    // pulsed after the loop test and before the lock was taken.
                    if (buffer.Count == 0 && !exitFlag)
                    {
                        log.Info("发电量队列无数据，消费者等待...");
                        // Wait releases lockObj while blocked and retakes it before returning, so
                        // producers can enqueue meanwhile.
                        System.Threading.Monitor.Wait(lockObj);
                    }

                    // After a wake-up from exit the queue can still be empty; continue still runs
                    // the finally block, which releases the lock, and the loop test then sees the
                    // flag. Items still queued once the flag is set are not written.
                    if (buffer.Count == 0)
                        continue;

                    data = buffer.Dequeue();
                }
                finally
                {
                    System.Threading.Monitor.Exit(lockObj);
                }

                // The write runs after the lock is released, so producers are not held up by the
                // database; a failed write is logged and that reading is lost.
                try
                {
                    DAO.EnergyDao.replaceInto(data.deviceId, data.dtime, data.energy);
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message, ex);
                }
            }

            log.Info("线程：" + Thread.CurrentThread.Name + " 已经退出。");
        }

        internal void producer(int deviceId, DateTime dtime, string energy)
        {
            if (exitFlag)
                return;
            if (filter())
                return;

            // If the lock is not obtained within 500 ms the reading is discarded without logging.
            if (System.Threading.Monitor.TryEnter(lockObj, 500))
            {
                // The consumer thread starts lazily, under the lock, on the first reading accepted
                // inside the window, so only one is ever started.
                if (consumeThread == null)
                {
                    consumeThread = new Thread(this.consume);
                    consumeThread.Name = "发电量盘点器线程";
                    consumeThread.Start();
                }
                // Readings are discarded once the queue has more than 1000 items, so it holds at
                // most 1001.
                if (buffer.Count > 1000)
                    log.Info("缓冲区数据太多，生产者放弃生产");
                else
                {
                    EnergyData data = new EnergyData();
                    data.deviceId = deviceId;
                    data.dtime = dtime;
                    data.energy = energy;
                    buffer.Enqueue(data);
                }
                // Wakes the consumer if it is waiting; this runs even when the reading was
                // discarded.
                System.Threading.Monitor.Pulse(lockObj);
                System.Threading.Monitor.Exit(lockObj);
            }
        }

        /// <summary>
        /// Returns true when the reading should be dropped, that is when now is before today's
        /// begin or after today's end; both bounds are inside the window. With the default 04:00 to
        /// 22:00, a reading at 22:00:30 is dropped and one at exactly 22:00:00 is kept.
        /// </summary>
        private bool filter()
        {
            DateTime begin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, energyStockBeginHour, energyStockBeginMinute, 0);
            DateTime end = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, energyStockEndHour, energyStockEndMinute, 0);

            if (DateTime.Now < begin || DateTime.Now > end)
                return true;
            return false;
        }

        public void exit()
        {
            lock (lockObj)
            {
                exitFlag = true;
                System.Threading.Monitor.Pulse(lockObj);
            }
        }
    }

    // 发电量数据结构
    class EnergyData
    {
        public int deviceId;
        public DateTime dtime;
        public string energy;
    }
}
