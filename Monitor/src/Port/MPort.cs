/*
 * Polls the Modbus devices attached to one port on a timer and serializes every use of the
 * connection. Each tick enters run, which takes timerLocker, snapshots the slave ids under the
 * reader lock, then calls executeDevice per device; that holds busLocker, opens the connection if
 * needed, sends each message of the device type and lets the device decode the answers. The locked
 * read and write methods share busLocker, so outside commands never interleave with polling.
 * Subclasses supply open, the poll period and a description.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Model;
using Modbus.Device;
using Modbus.Utility;
using log4net;

namespace Monitor.Port
{
    /// <summary>
    /// 端口基类 实现端口的初始化 轮询 读 写 等操作
    /// </summary>
    abstract class MPort
    {
        protected static readonly ILog log = LogManager.GetLogger(typeof(MPort));
        #region modbus-tcp connection count properties

        /// <summary>
        /// WifiRtuModule reads this through TcpConnectionCount when computing its poll period.
        /// </summary>
        private int mConnectionCount = 0;

        internal int TcpConnectionCount
        {
            get
            {
                return mConnectionCount;
            }
            set
            {
                mConnectionCount = value;
            }
        }

        #endregion

        /// <summary>
        /// Modbus数据总线操作锁定对象
        /// </summary>
        protected readonly object busLocker = new object();

        /// <summary>
        /// modbus定时器锁定对象
        /// </summary>
        private readonly object timerLocker = new object();

        /// <summary>
        /// 设备字典操作锁对象
        /// </summary>
        protected readonly ReaderWriterLock deviceRWL = new ReaderWriterLock();

        /// <summary>
        /// 循环访问设备定时器
        /// </summary>
        protected System.Threading.Timer timer;

        /// <summary>
        /// Poll period in seconds last applied to the timer; run compares it with getPollInterval
        /// to notice a change.
        /// </summary>
        private int timerInterval = 0;

        /// <summary>
        /// True between start and stop; run and executeDevice test it so a stop ends the current
        /// pass after the device or message in progress.
        /// </summary>
        protected volatile bool enable = false;

        /// <summary>
        /// Whether the connection is taken as usable; any failure clears it so the next bus use
        /// calls open again.
        /// </summary>
        internal volatile bool isOpened = false;

        protected ModbusMaster master = null;

        /// <summary>
        /// Keyed by slave id and guarded by deviceRWL.
        /// </summary>
        protected Dictionary<UInt16, Device> deviceList = new Dictionary<ushort, Device>();

        private int readTimeOut       = 4000;
        private int writeTimeout      = 4000;


        // 构造函数
        internal MPort( String msg )
        {
            // No due time is given, so the timer does not fire until start calls Change.
            timer = new System.Threading.Timer(new TimerCallback(run));
        
            isOpened = false;
        

        }

        /// <summary>
        /// Out-of-range values (below 200 ms or above 10000 ms) are ignored by the setter and reset
        /// to 4000 by the getter; a valid value is also applied to an existing master at once. For
        /// example, setting 150 keeps the previous value, while setting 3000 updates the transport.
        /// </summary>
        public int ReadTimeout
        {
            get
            {
                if (readTimeOut < 200 || readTimeOut > 10000)
                   readTimeOut = 4000;
                return readTimeOut;
            }
            set
            {
                if (value < 200 || value > 10000)
                    return;

                readTimeOut = value;
                if (master != null)
                    master.Transport.ReadTimeout = readTimeOut;
                
            }
        }

        /// <summary>
        /// Same 200 to 10000 ms rule as ReadTimeout, applied to writes.
        /// </summary>
        public int WriteTimeout
        {
            get
            {
                if (writeTimeout < 200 || writeTimeout > 10000)
                   writeTimeout = 4000;
                return writeTimeout;
            }
            set
            {
                if (value < 200 || value > 10000)
                    return;
                writeTimeout = value;
                if (master != null)
                    master.Transport.WriteTimeout = writeTimeout;
                
            }
        }

        #region 端口控制

        /// <summary>
        /// 启动当前端口
        /// </summary>
        internal void start(int delay)
        {
            // A second start without an intervening stop throws.
            if (enable)
                throw new InvalidOperationException("指定的端口已经在运行");

            enable = true;

            // 以秒为单位
            timerInterval = getPollInterval();
            // delay is in milliseconds and the period from getPollInterval in seconds, so a period
            // of 5 becomes 5000 ms.
            timer.Change(delay, timerInterval * 1000);

            log.InfoFormat("端口：{0}，轮询周期：{1}", getPortInfo(), timerInterval);


            foreach (Device device in deviceList.Values)
            {
                device.start();
            }

        }
        /// <summary>
        /// 停止当前端口
        /// </summary>
        internal void stop()
        {
            enable = false;

            // The timer is halted before the connection closes, so no new tick starts; closing
            // at once also ends a read that a running tick is blocked in.
            timer.Change(Timeout.Infinite, Timeout.Infinite);
            close();
            isOpened = false;
            // 保证定时器的任务已经执行完毕
            System.Threading.Monitor.Enter(timerLocker);
            System.Threading.Monitor.Exit(timerLocker);
            // A tick that was running may have reopened the connection meanwhile.
            close();
            isOpened = false;

            foreach (Device device in deviceList.Values)
            {
                device.stop();
            }
        }
        /// <summary>
        /// 停止轮询定时器
        /// </summary>
        internal void stopTimer()
        {
            // Halts further ticks without clearing enable or closing the connection, unlike stop.
            timer.Change(Timeout.Infinite, Timeout.Infinite);
        }
        /// <summary>
        /// 向当前端口添加一个监控设备
        /// </summary>
        /// <param name="device"></param>
        internal void addDevice(Device device)
        {
            // On a 500 ms timeout ReaderWriterLock throws ApplicationException and nothing is
            // added. Dictionary.Add throws on a duplicate slave id, and the finally block still
            // releases the lock. A device added to a running port is started at once; otherwise
            // start starts it.
            deviceRWL.AcquireWriterLock(500);
            try
            {
                deviceList.Add(device.deviceData.slaveId, device);

                if (enable)
                    device.start();
            }
            finally
            {
                deviceRWL.ReleaseWriterLock();
            }
        }
        /// <summary>
        /// 从当前端口移除一个监控设备
        /// </summary>
        /// <param name="slaveId"></param>
        internal void removeDevice(UInt16 slaveId)
        {
            deviceRWL.AcquireWriterLock(500);
            try
            {
                Device device;
                // The device is disposed before it leaves the dictionary; an unknown id changes
                // nothing.
                if (deviceList.TryGetValue(slaveId, out device))
                    device.dispose();

                deviceList.Remove(slaveId);
            }
            finally
            {
                deviceRWL.ReleaseWriterLock();
            }
        }
        /// <summary>
        /// 指定的设备是否位于当前端口中
        /// </summary>
        /// <param name="slaveId"></param>
        /// <returns></returns>
        internal bool isDeviceExist(UInt16 slaveId)
        {
            deviceRWL.AcquireReaderLock(500);
            try
            {
                Device device = null;

                if (deviceList.TryGetValue(slaveId, out device))
                    return true;

                return false;
            }
            finally
            {
                deviceRWL.ReleaseReaderLock();
            }
        }
        /// <summary>
        /// 获取当前端口中的设备数量 
        /// </summary>
        /// <returns></returns>
        internal int getDeviceCount()
        {
            return deviceList.Count;
        }

        #endregion



        #region 轮询设备线程

        /// <summary>
        /// Returns null when the id was removed after run took its key snapshot, or when the reader
        /// lock times out, which is logged; run skips such ids.
        /// </summary>
        private Device getDevice(UInt16 slaveId)
        {
            Device device = null;
            try
            {
                deviceRWL.AcquireReaderLock(500);
                try
                {
                    if (deviceList.TryGetValue(slaveId, out device))
                        return device;
                }
                finally
                {
                    deviceRWL.ReleaseReaderLock();
                }
            }
            catch (ApplicationException ex)
            {
                log.Error(ex.Message, ex);
            }

            return device;
        }

        /// <summary>
        /// Copies the keys so run can iterate and do slow bus I/O without holding the reader lock
        /// while devices are added or removed; returns null if the lock is not obtained within 1000
        /// ms.
        /// </summary>
        private List<UInt16> getDevicesKeys()
        {
            List<UInt16> aList = null;
            try
            {
                deviceRWL.AcquireReaderLock(1000);
                try
                {
                    aList = new List<ushort>(deviceList.Keys);
                }
                finally
                {
                    deviceRWL.ReleaseReaderLock();
                }
            }
            catch (ApplicationException ex)
            {
                log.Error(ex.Message, ex);
            }

            return aList;
        }



        /// <summary>
        /// 轮询线程
        /// </summary>
        protected void run(object state)
        {
            // If the previous tick still holds timerLocker after 500 ms, this tick is skipped with
            // a warning rather than queued.
            if (!System.Threading.Monitor.TryEnter(timerLocker, 500))
            {
                log.WarnFormat("{0}定时器重入 设备个数：{1}", getPortInfo(), deviceList.Count);
                return;
            }

            log.InfoFormat("{0} 本次轮询开始", getPortInfo());

            // A changed period re-arms the timer with a random first delay. With 5 s the interval
            // is 5000, Random.Next(500, 5000) gives 500 to 4999, so the next tick comes 1 to 4500
            // ms later and then every 5000 ms.
            if (timerInterval != getPollInterval())
            {
                timerInterval = getPollInterval();

                // 以秒为单位
                int interval = timerInterval * 1000;

                timer.Change(Timeout.Infinite, Timeout.Infinite);

                timer.Change(interval - new System.Random().Next(500, interval), interval);
            }

            try
            {
                int i = 0;
                List<UInt16> aList = null;
                // Up to three attempts to snapshot the ids; if all fail, the exception below is
                // logged as fatal and the tick ends.
                while (i < 3)
                {
                    aList = getDevicesKeys();

                    if (aList == null)
                        i++;
                    else
                        break;
                }

                if (aList == null)
                    throw new Exception("无法取得设备列表信息！");

                // An id whose device has gone is skipped, and once stop clears enable the pass
                // ends before the next device.
                foreach (UInt16 slaveId in aList)
                {
                    Device device = getDevice(slaveId);

                    if (device == null)
                        continue;

                    // 停止服务
                    if (!enable)
                    {
                        break;

                    }
                    executeDevice(device);
                }

            }
            catch (Exception ex)
            {
                log.Fatal(ex.Message, ex);
            }
            finally
            {
                System.Threading.Monitor.Exit(timerLocker);
            }

            log.InfoFormat("{0} 本次轮询结束", getPortInfo());
        }

        /// <summary>
        /// Polls one device while holding busLocker, so it never overlaps the locked read and write
        /// methods. Failing to get the bus within 500 ms throws TimeoutException, which lands in
        /// the general catch: the device is marked failed and the connection is reopened on next
        /// use.
        /// </summary>
        private void executeDevice(Device device)
        {
            bool bLock = false;
            try
            {
                bLock = System.Threading.Monitor.TryEnter(busLocker, 500);
                if (!bLock)
                    throw new TimeoutException();

                if (!isOpened)
                {
                    open();
                    log.InfoFormat("{0} 建立连接", getPortInfo());
                }

                log.InfoFormat("{0} 开始发送命令", getPortInfo());

                // Messages go out in list order with a 250 ms pause after each; the device is
                // refreshed as successful once the loop ends without an exception, including when
                // a stop breaks it early.
                foreach (ModbusMessage message in device.deviceType.messageList)
                {
                    if (!enable)
                    {
                        break;
                    }

                    send(device, message);
                    Thread.Sleep(250);
                }

                log.InfoFormat("{0} 结束发送命令", getPortInfo());

                device.refresh(true);
            }
            catch (Modbus.SlaveException ex)
            {
                // A SlaveException means the device replied with a Modbus exception, so the link
                // itself worked; the connection is kept, except on WifiRtuModule, where it is
                // reopened.
                log.InfoFormat("{0} 发送命令异常：modbus异常", getPortInfo());
                log.Error(ex.Message, ex);
                if (this is WifiRtuModule)
                    isOpened = false;
                device.refresh(false);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a timeout or socket error, marks the connection
                // closed so the next device or command reopens it.
                log.InfoFormat("{0} 发送命令异常：未知异常", getPortInfo());
                log.Error(ex.Message, ex);
                isOpened = false;
                device.refresh(false);
            }
            finally
            {
                if (bLock)
                    System.Threading.Monitor.Exit(busLocker);
            }
        }
        /// <summary>
        /// Sends one read request chosen by the message's function code and passes the registers or
        /// bits to device.decode; any other function code sends nothing. The cast to byte keeps
        /// only the low 8 bits of the slave id.
        /// </summary>
        private void send(Device device, ModbusMessage message)
        {
            UInt16[] answer;
            if (message.functionCode == MODBUS.FUNC_CODE_READ_INPUT_REGISTERS)
            {
                answer = master.ReadInputRegisters(
                    (byte)device.deviceData.slaveId,
                    message.startAddress,
                    message.count);

                device.decode(message, answer);
            }
            else if (message.functionCode == MODBUS.FUNC_CODE_READ_HOLDING_REGISTERS)
            {
                answer = master.ReadHoldingRegisters(
                    (byte)device.deviceData.slaveId,
                    message.startAddress,
                    message.count);

                device.decode(message, answer);
            }
            else if (message.functionCode == MODBUS.FUNC_CODE_READ_DISCRETE_INPUTS)
            {
                bool[] baAnswer = master.ReadInputs(
                    (byte)device.deviceData.slaveId,
                    message.startAddress,
                    message.count);

                device.decode(message, baAnswer);
            }
            else if (message.functionCode == MODBUS.FUNC_CODE_READ_COILS)
            {
                bool[] baAnswer = master.ReadCoils(
                    (byte)device.deviceData.slaveId,
                    message.startAddress,
                    message.count);

                device.decode(message, baAnswer);
            }

        }


        /// <summary>
        /// Applies one state to every device under the reader lock; on a 500 ms lock timeout
        /// ApplicationException reaches the caller.
        /// </summary>
        private void refreshDevicesState(bool state)
        {
            deviceRWL.AcquireReaderLock(500);
            try
            {
                foreach (Device device in deviceList.Values)
                {
                    device.refresh(state);
                }
            }
            finally
            {
                deviceRWL.ReleaseReaderLock();
            }
        }

        #endregion

        #region abstact

        protected abstract void open();
        /// <summary>
        /// 端口定时器周期
        /// </summary>
        protected abstract int getPollInterval();
        protected abstract String getPortInfo();

        #endregion

        /// <summary>
        /// Releases the Modbus master; subclasses extend this to close their own transport.
        /// </summary>
        protected virtual void close()
        {
            if (master != null)
                master.Dispose();
        }

        /// <summary>
        /// Waits up to 10 s for the bus, opens the connection if needed and writes. On failure it
        /// clears isOpened so the next use reconnects, logs and rethrows to the caller.
        /// </summary>
        internal virtual void writeSingleRegister(byte slaveAddress, ushort registerAddress, UInt16 value)
        {
            if (!System.Threading.Monitor.TryEnter(busLocker, 10000))
                throw new TimeoutException("获取信道令牌超时！");

            try
            {
                if (!isOpened)
                    open();

                master.WriteSingleRegister(slaveAddress, registerAddress, value);
            }
            catch (Exception ex)
            {
                isOpened = false;
                log.Debug(getPortInfo() + ",遥调失败，失败信息：" + ex.Message);
                throw ex;
            }
            finally
            {
                System.Threading.Monitor.Exit(busLocker);
            }
        }

        /// <summary>
        /// Same locking, reconnect and rethrow pattern as writeSingleRegister, for a block of
        /// registers from startAddress.
        /// </summary>
        internal virtual void writeMultipleRegisters(byte slaveAddress, ushort startAddress, UInt16[] data)
        {
            if (!System.Threading.Monitor.TryEnter(busLocker, 10000))
                throw new TimeoutException("获取信道令牌超时！");

            try
            {
                if (!isOpened)
                    open();

                master.WriteMultipleRegisters(slaveAddress, startAddress, data);
            }
            catch (Exception ex)
            {
                isOpened = false;
                log.Debug(getPortInfo() + ",遥调失败，失败信息：" + ex.Message);
                throw ex;
            }
            finally
            {
                System.Threading.Monitor.Exit(busLocker);
            }
        }

        /// <summary>
        /// Same pattern as the write methods, returning the registers read.
        /// </summary>
        internal virtual UInt16[] readHoldingRegisters(byte slaveAddress, ushort startAddress, UInt16 numberOfPoints)
        {
            if (!System.Threading.Monitor.TryEnter(busLocker, 10000))
                throw new TimeoutException("获取信道令牌超时！");

            try
            {
                if (!isOpened)
                    open();

                return master.ReadHoldingRegisters(slaveAddress, startAddress, numberOfPoints);
            }
            catch (Exception ex)
            {
                isOpened = false;
                log.Debug(getPortInfo() + ",遥测失败，失败信息：" + ex.Message);
                throw ex;
            }
            finally
            {
                System.Threading.Monitor.Exit(busLocker);
            }
        }

        /// <summary>
        /// Unlike writeSingleRegister it takes no lock; lockDataBus and unlockDataBus let a caller
        /// hold busLocker across several of these calls so polling cannot interleave.
        /// </summary>
        internal virtual void writeSingleRegisterEx(byte slaveAddress, ushort registerAddress, UInt16 value)
        {
            try
            {
                if (!isOpened)
                    open();

                master.WriteSingleRegister(slaveAddress, registerAddress, value);
            }
            catch (Exception ex)
            {
                isOpened = false;
                log.Debug(getPortInfo() + ",遥调失败，失败信息：" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Lock-free counterpart of writeMultipleRegisters, like writeSingleRegisterEx.
        /// </summary>
        internal virtual void writeMultipleRegistersEx(byte slaveAddress, ushort startAddress, UInt16[] data)
        {
            try
            {
                if (!isOpened)
                    open();

                master.WriteMultipleRegisters(slaveAddress, startAddress, data);
            }
            catch (Exception ex)
            {
                isOpened = false;
                log.Debug(getPortInfo() + ",遥调失败，失败信息：" + ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// Blocks with no timeout until the bus is free; unlockDataBus must be called on the same
        /// thread, since Monitor.Exit from another thread throws SynchronizationLockException.
        /// </summary>
        internal void lockDataBus()
        {
            System.Threading.Monitor.Enter(busLocker);
        }

        internal void unlockDataBus()
        {
            System.Threading.Monitor.Exit(busLocker);
        }



    }
}
