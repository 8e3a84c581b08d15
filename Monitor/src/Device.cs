/*
 * Holds the live Modbus signal values of one polled device, grouped by register kind and keyed by
 * address, built at construction from the device's protocol type. A port calls decode with each
 * read response and then refresh with the poll outcome. refresh raises connect and disconnect
 * alerts and, on success, flips every signal and calls the virtual hooks that subclasses use to
 * derive their own values. start and stop drive a timer that writes recorded analog values to the
 * database every saveInterval, and dispose stops that timer and waits for a running save. Alerts
 * from digital signals, connection changes and save outcomes all pass through one registered
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Model;
using Model.Delegate;
using Model.SolarType;

namespace Monitor
{
    /// <summary>
    /// 数据抽象父类
    /// </summary>
    public abstract class Device
    {
        /// <summary>
        /// 当前设备对应的静态数据
        /// </summary>
        public DeviceData deviceData { get; private set; }
        /// <summary>
        /// 当前设备对应的协议类型数据
        /// </summary>
        public DeviceType deviceType { get; private set; }
        /// <summary>
        /// 当前设备的连接状态
        /// </summary>
        public EDeviceConnectState connectState { get; internal set; }
        /// <summary>
        /// 数据保存时间间隔（毫秒）
        /// </summary>
        public int saveInterval
        {
            // Converts the configured seconds to milliseconds with a floor of 4 s: writeDBInterval
            // 10 gives 10000, while anything below 4 gives 4000. It is read only when startTimer
            // sets the timer period, so a later change to the interval takes effect on the next
            // start.
            get
            {
                if (deviceData.writeDBInterval < 4)
                    return 4000;
                else
                    return deviceData.writeDBInterval * 1000;
            }
        }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime updateTime { get; private set; }
        /// <summary>
        /// 输入寄存器类别数据
        /// </summary>
        public Dictionary<ushort, AnalogSignal> signalInputRegisters { get; internal set; }
        /// <summary>
        /// 保持寄存器类别数据
        /// </summary>
        public Dictionary<ushort, AnalogSignal> signalHoldRegisters { get; internal set; }
        /// <summary>
        /// 离散量输入类别数据
        /// </summary>
        public Dictionary<ushort, DigitalSignal> signalDiscreteInputs { get; internal set; }
        /// <summary>
        /// 线圈类别数据
        /// </summary>
        public Dictionary<ushort, DigitalSignal> signalCoils { get; internal set; }

        /// <summary>
        /// 接收告警信息回调方法
        /// </summary>
        private AlertCallback alertReciever = null;
        /// <summary>
        /// 首次读取数据失败的时间
        /// </summary>
        private DateTime firstDisconnectDatetime = DateTime.MinValue;
        /// <summary>
        /// 是否首次读取数据
        /// </summary>
        private bool isFirstDisconnect = true;
        /// <summary>
        /// 在两个数据记录时间区间内未写数据的轮询计数
        /// </summary>
        private int countForRePoll = 0;

        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Device));

        /// <summary>
        /// Order matters here: deviceData must be set before init, which reads it. init is virtual,
        /// so a subclass override runs here, before that subclass's constructor body. The timer is
        /// created without a due time, so nothing is saved until start is called.
        /// </summary>
        internal Device(DeviceData device)
        {
            deviceData = device;
            connectState = EDeviceConnectState.NONE;
            updateTime = DateTime.MinValue;
            init();
            timer = new System.Threading.Timer(timerCallback);
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        protected virtual void init()
        {
            // Throws if the manager has no type for this device type and protocol pair.
            deviceType = MonitorManager.getInstance().getDeviceType(deviceData.deviceTypeId, deviceData.protocolId);
            if (deviceType == null)
                throw new NullReferenceException("无法初始化设备，找不到该设备的协议信息");
            // A type whose every signal group is null is rejected, so at least one of the
            // dictionaries below is non-null after init.
            if (deviceType.signalInputRegisters == null && deviceType.signalHoldRegisters == null && deviceType.signalDiscreteInputs == null && deviceType.signalCoils == null)
                throw new Exception("无法初始化设备，该设备没有任何信号数据");
            //初始化设备的信号
            AnalogSignal analogSignal;
            DigitalSignal digitalSignal;
            //模拟量输入类别
            if (deviceType.signalInputRegisters != null)
            {
                // A group absent from the type leaves its dictionary null, so every consumer below
                // null-checks it. A duplicate address within a group makes Add throw and aborts
                // construction.
                signalInputRegisters = new Dictionary<ushort, AnalogSignal>();
                foreach (AnalogSignalType analogSignalInfo in deviceType.signalInputRegisters.Values)
                {
                    analogSignal = new AnalogSignal(MODBUS.FUNC_CODE_READ_INPUT_REGISTERS, analogSignalInfo);
                    signalInputRegisters.Add(analogSignalInfo.address, analogSignal);
                }
            }
            //保持寄存器类别
            if (deviceType.signalHoldRegisters != null)
            {
                signalHoldRegisters = new Dictionary<ushort, AnalogSignal>();
                foreach (AnalogSignalType analogSignalInfo in deviceType.signalHoldRegisters.Values)
                {
                    analogSignal = new AnalogSignal(MODBUS.FUNC_CODE_READ_HOLDING_REGISTERS, analogSignalInfo);
                    signalHoldRegisters.Add(analogSignalInfo.address, analogSignal);
                }
            }
            //离散量输入类别
            if (deviceType.signalDiscreteInputs != null)
            {
                signalDiscreteInputs = new Dictionary<ushort, DigitalSignal>();
                foreach (DigitalSignalType digitalSignalInfo in deviceType.signalDiscreteInputs.Values)
                {
                    digitalSignal = new DigitalSignal(MODBUS.FUNC_CODE_READ_DISCRETE_INPUTS, digitalSignalInfo);
                    // Only digital signals are wired to alertRevieve; analog signals raise no
                    // alerts through this device.
                    digitalSignal.registerAlertReciever(alertRevieve);
                    signalDiscreteInputs.Add(digitalSignalInfo.address, digitalSignal);
                }
            }
            //线圈类别
            if (deviceType.signalCoils != null)
            {
                signalCoils = new Dictionary<ushort, DigitalSignal>();
                foreach (DigitalSignalType digitalSignalInfo in deviceType.signalCoils.Values)
                {
                    digitalSignal = new DigitalSignal(MODBUS.FUNC_CODE_READ_COILS, digitalSignalInfo);
                    digitalSignal.registerAlertReciever(alertRevieve);
                    signalCoils.Add(digitalSignalInfo.address, digitalSignal);
                }
            }
        }

        /// <summary>
        /// Detaching the receiver first silences any alert raised during shutdown. Stopping the
        /// timer prevents new ticks, and the empty lock then blocks until a tick currently holding
        /// timerLocker has finished.
        /// </summary>
        internal void dispose()
        {
            alertReciever = null;

            stopTimer();
            //等待正在执行的回调
            lock (timerLocker)
            {

            }
        }
        #region Modbus通讯 commands
        /// <summary>
        /// 进行byte类型数据的解码
        /// 用于解码如下类型的数据
        /// 2：读离散量输入
        /// 1: 读线圈
        /// </summary>
        /// <param name="request">正在响应的请求信息</param>
        /// <param name="response">请求反馈的报文</param>
        internal void decode(ModbusMessage request, bool[] response)
        {
            // Any function code other than read-discrete-inputs is treated as a coil read. Each
            // response bit maps to startAddress + i: for a request at 20, response[2] goes to the
            // signal at 22. An address with no signal throws, leaving the earlier signals already
            // decoded.
            Dictionary<ushort, DigitalSignal> dic = request.functionCode == MODBUS.FUNC_CODE_READ_DISCRETE_INPUTS ? this.signalDiscreteInputs : this.signalCoils;
            DigitalSignal digital = null;

            for (int i = 0; i < response.Length; i++)
            {
                if (dic.TryGetValue((ushort)(request.startAddress + i), out digital))
                {
                    digital.decode(response[i]);
                }
                else
                {
                    throw new Exception("找不到该信号");
                }
            }
        }

        internal void decode(ModbusMessage request, ushort[] response)
        {
            // Likewise, anything but read-input-registers is decoded into the holding registers.
            Dictionary<ushort, AnalogSignal> dic = request.functionCode == MODBUS.FUNC_CODE_READ_INPUT_REGISTERS ? this.signalInputRegisters : this.signalHoldRegisters;
            AnalogSignal analog = null;

            ushort endAddress = (ushort)(request.startAddress + request.count);//要请求的对应到的modbus请求的最大地址
            ushort startAddress = request.startAddress;
            // Walks signal by signal rather than register by register. Each found signal decodes
            // from its offset in the response, and the cursor then jumps past its length / 2
            // registers. Example: a request at 100 with count 4, and signals at 100 and 102 each
            // of length 4, decodes offsets 0 and 2 and stops at 104. The cursor must land on a
            // signal start, or the lookup throws.
            while (startAddress < endAddress)
            {
                if (dic.TryGetValue(startAddress, out analog))
                {
                    analog.decode(response, analog.signal.address - request.startAddress);
                    startAddress = (ushort)(analog.signal.address + analog.signal.length / 2);
                }
                else
                {
                    throw new Exception("找不到该信号");
                }
            }
        }
        #endregion

        /// <summary>
        /// 设备轮询结果刷新(此方法在port类中调用)
        /// </summary>
        /// <param name="state">轮询结果：成功(true),失败(flase)</param>
        internal void refresh(bool state)
        {
            // State changes are detected against connectState before it is updated. The first
            // success after start (state NONE) or after an outage raises a reconnect alert. A
            // failure goes to handleDisconnectEvent on every poll until that method marks the
            // device CONNECT_FALSE. Failed polls never reach flip.
            log.InfoFormat("设备：{0} 本次轮询结果：{1}", deviceData.name, state ? "成功" : "失败");
            //重连事件
            if (connectState != EDeviceConnectState.CONNECT_SUCCESS && state)
            {
                handleConnectEvent();
            }
            //第一次断开
            else if (connectState != EDeviceConnectState.CONNECT_FALSE && !state)
            {
                handleDisconnectEvent();
            }
            //数据读取 > 设置数据
            if (state)
            {
                connectState = EDeviceConnectState.CONNECT_SUCCESS;
                clearReadDataErrorFlag();
                // Flags are cleared before flip so that a later failure starts a fresh outage
                // count.
                flip();
            }
        }

        internal void start()
        {
            startTimer();
        }
        /// <summary>
        /// Returns the device to NONE, so the first successful poll after the next start raises a
        /// reconnect alert again.
        /// </summary>
        internal void stop()
        {
            stopTimer();
            connectState = EDeviceConnectState.NONE;
            clearReadDataErrorFlag();
            reset();
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        private void flip()
        {
            // Each signal is flipped before its hook sees it. updateTime is set before
            // onSingalRefreshFinished, so the finishing hook and the save timer both see the new
            // values and timestamp. Groups are visited in a fixed order: input registers, holding
            // registers, discrete inputs, coils.
            onSingalRefreshBegin();
            if (signalInputRegisters != null)
            {
                foreach (KeyValuePair<ushort, AnalogSignal> pair in signalInputRegisters)
                {
                    pair.Value.flip();
                    onSignalRefresh(pair.Value);
                }
            }
            if (signalHoldRegisters != null)
            {
                foreach (KeyValuePair<ushort, AnalogSignal> pair in signalHoldRegisters)
                {
                    pair.Value.flip();
                    onSignalRefresh(pair.Value);
                }
            }
            if (signalDiscreteInputs != null)
            {
                foreach (KeyValuePair<ushort, DigitalSignal> pair in signalDiscreteInputs)
                {
                    pair.Value.flip();
                    onSignalRefresh(pair.Value);
                }
            }
            if (signalCoils != null)
            {
                foreach (KeyValuePair<ushort, DigitalSignal> pair in signalCoils)
                {
                    pair.Value.flip();
                    onSignalRefresh(pair.Value);
                }
            }
            this.updateTime = DateTime.Now;
            onSingalRefreshFinished();
        }

        /// <summary>
        /// Only input-register and discrete-input signals are reset here; holding-register and coil
        /// signals keep their last values. Subclasses extend this to zero their derived values.
        /// </summary>
        protected virtual void reset()
        {
            if (signalInputRegisters != null)
            {
                foreach (AnalogSignal signal in signalInputRegisters.Values)
                {
                    signal.reset();
                }
            }
            if (signalDiscreteInputs != null)
            {
                foreach (DigitalSignal signal in signalDiscreteInputs.Values)
                {
                    signal.reset();
                }
            }
        }

        /// <summary>
        /// Empty hooks called from flip for each signal; subclass overrides read signal.val here to
        /// update their own properties.
        /// </summary>
        protected virtual void onSignalRefresh(AnalogSignal signal) { }
        protected virtual void onSignalRefresh(DigitalSignal signal) { }

        protected virtual void onSingalRefreshBegin() { }
        protected virtual void onSingalRefreshFinished() { }
        /// <summary>
        /// 处理离线，产生告警信息
        /// </summary>
        private void handleDisconnectEvent()
        {
            // The interrupt type picks the policy. suddenness skips the grace period and goes
            // offline on the first failure; continuity and any other value wait. Under the wait
            // policy the first failure only records its time. Later failures count polls and
            // return until writeDBInterval seconds have passed since that first failure. Example:
            // with interval 10, failures at 0 s, 5 s and 11 s go offline on the third call with
            // countForRePoll 3.
            bool sendAlert;
            if (deviceData.interruptType == (int)InterruptType.continuity)
                sendAlert = true;
            else if (deviceData.interruptType == (int)InterruptType.suddenness)
                sendAlert = false;
            else
                sendAlert = true;
            if (sendAlert)
            {
                if (isFirstDisconnect)
                {
                    countForRePoll = 1;
                    isFirstDisconnect = false;
                    firstDisconnectDatetime = DateTime.Now;
                    return;
                }
                else
                {
                    countForRePoll++;
                    if ((DateTime.Now - firstDisconnectDatetime).TotalSeconds < deviceData.writeDBInterval)
                        return;
                    // A delay over twice the interval is also logged as an error, for example the
                    // offline decision coming 25 s after the first failure with interval 10.
                    if ((DateTime.Now - firstDisconnectDatetime).TotalSeconds > deviceData.writeDBInterval * 2)
                    {
                        log.ErrorFormat("设备名称：{0} 通讯端口：{1} 从机地址：{2} 第一次数据读取失败时间：{3},实际告警触发时间：{4}",
                            deviceData.name,
                            deviceData.portType == PortType.MODBUS_SERIAL ? deviceData.com : deviceData.ip,
                            deviceData.slaveId,
                            firstDisconnectDatetime.ToString("yyyy-MM-dd HH:mm:ss"),
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    log.InfoFormat("设备名称：{0} 通讯端口：{1} 从机地址：{2} 第一次数据读取失败时间：{3},实际告警触发时间：{4}，期间被轮询次数：{5}",
                        deviceData.name,
                        deviceData.portType == PortType.MODBUS_SERIAL ? deviceData.com : deviceData.ip,
                        deviceData.slaveId,
                        firstDisconnectDatetime.ToString("yyyy-MM-dd HH:mm:ss"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        countForRePoll);
                    // Flags are cleared before going offline. Because connectState becomes
                    // CONNECT_FALSE below, refresh stops calling this method until a success
                    // reconnects the device.
                    clearReadDataErrorFlag();
                }
            }
            // Reaching this line always marks the device disconnected, clears its readings and
            // raises the offline alert.
            connectState = EDeviceConnectState.CONNECT_FALSE;
            reset();
            AlertData eventData = buildEventData(false);
            alertRevieve(eventData);
        }
        /// <summary>
        /// 处理重连，产生告警告警
        /// </summary>
        private void handleConnectEvent()
        {
            // Resets the grace-period tracking so an outage after this reconnect starts its own
            // timing.
            isFirstDisconnect = true;
            firstDisconnectDatetime = DateTime.MinValue;
            AlertData eventData = buildEventData(true);
            alertRevieve(eventData);
        }

        /// <summary>
        /// state true builds a reconnect event (value "1", isAlert false) and false an offline
        /// alert (value "2"). signalId 0 marks a device-level event; triggleSaveAlert overwrites
        /// value afterwards.
        /// </summary>
        private AlertData buildEventData(bool state) 
        {
            AlertData message = new AlertData();
            message.dtime = DateTime.Now;//报警时间
            message.deviceId = deviceData.id;//报警设备ID
            message.signalId = 0;//报警信号ID
            message.type = AlertType.DEVICE;//报警类型
            message.isAlert = !state;//是否是报警
            message.value = state ? "1" : "2";//信号值
            message.message = string.Empty;
            return message;
        }
        /// <summary>
        /// 清空读数据失败标志
        /// </summary>
        private void clearReadDataErrorFlag()
        {
            isFirstDisconnect = true;
            firstDisconnectDatetime = DateTime.MinValue;
            countForRePoll = 0;
        }
        /// <summary>
        /// 告警接收方法
        /// </summary>
        /// <param name="alertMessage">告警数据</param>
        private void alertRevieve(AlertData alertMessage)
        {
            // Stamps this device's id on every alert before forwarding it, including alerts raised
            // by digital signals.
            alertMessage.deviceId = deviceData.id;//设置发送告警数据的设备ID
            sendAlert(alertMessage);
        }
        private void sendAlert(AlertData message)
        {
            // Alerts are dropped while no receiver is registered or after dispose has cleared it.
            if (alertReciever != null)
                alertReciever(message);
        }
        internal void registerAlertReciever(AlertCallback reciever)
        {
            // Only one receiver is kept; a second registration replaces the first.
            this.alertReciever = reciever;
        }
        /// <summary>
        /// Holds the last save outcome, so a save alert is raised only when the outcome changes,
        /// not on every tick.
        /// </summary>
        private bool saveFlag = true;
        /// <summary>
        /// 上次存储数据的时间
        /// </summary>
        private DateTime lastSaveTime = DateTime.MinValue;
        private System.Threading.Timer timer = null;
        /// <summary>
        /// Held for the whole of each save tick; dispose locks it to wait for a running tick.
        /// </summary>
        private object timerLocker = new object();

        /// <summary>
        /// 开始定时器
        /// </summary>
        protected virtual void startTimer()
        {
            // The first tick comes after 5 s, then one every saveInterval milliseconds.
            timer.Change(5000, saveInterval);
        }

        /// <summary>
        /// 停止定时器
        /// </summary>
        protected virtual void stopTimer()
        {
            timer.Change(Timeout.Infinite, Timeout.Infinite);
        }
        /// <summary>
        /// 数据保存定时处理回调
        /// </summary>
        /// <param name="state"></param>
        private void timerCallback(object state)
        {
            // If another tick still holds the lock after 1 s, this tick is skipped. The Exit in
            // finally runs only on the path where the lock was entered.
            if (!System.Threading.Monitor.TryEnter(timerLocker, 1000))
                return;

            try
            {
                // Nothing is written before the first successful poll. Nothing is written either
                // when no poll has succeeded since the last save, so a stalled device does not
                // write repeated rows.
                if (updateTime == DateTime.MinValue) return;
                if (lastSaveTime > updateTime) return;
                // Only analog signals marked isRecord are saved. Columns are "sid_04_" or
                // "sid_03_" plus the address, so a holding register at 40 becomes sid_03_40. Enum
                // values are quoted and others are inserted as they stand; digital signals are not
                // saved.
                List<string> columns = new List<string>();
                List<string> values = new List<string>();
                if (signalInputRegisters != null)
                {
                    foreach (var analogSignal in signalInputRegisters.Values)
                    {
                        if (!analogSignal.signal.isRecord)
                            continue;
                        columns.Add("sid_04_" + analogSignal.signal.address);
                        if (analogSignal.signal.isEnum)
                            values.Add("'" + analogSignal.val + "'");
                        else
                            values.Add(analogSignal.val);
                    }
                }
                if (signalHoldRegisters != null)
                {
                    foreach (var analogSignal in signalHoldRegisters.Values)
                    {
                        if (!analogSignal.signal.isRecord)
                            continue;
                        columns.Add("sid_03_" + analogSignal.signal.address);
                        if (analogSignal.signal.isEnum)
                            values.Add("'" + analogSignal.val + "'");
                        else
                            values.Add(analogSignal.val);
                    }
                }
                // The row is stamped with updateTime, the time of the data, while lastSaveTime
                // records when the write happened.
                DAO.DataDao.insert(deviceData.id, updateTime, columns, values);
                lastSaveTime = DateTime.Now;
                if (!saveFlag)
                {
                    saveFlag = true;
                    triggleSaveAlert(true);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the tick is logged every time, but the failure alert is raised
                // only on the first failing tick after a success.
                log.Error(ex.Message, ex);
                if (saveFlag)
                {
                    saveFlag = false;
                    triggleSaveAlert(false);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(timerLocker);
            }
        }

        private void triggleSaveAlert(bool flag)
        {
            // Reuses buildEventData for the time, id and isAlert (a failure is an alert, a
            // recovery is not), then replaces the value with the save event code.
            AlertData eventData = buildEventData(flag);
            eventData.value = ((int)(flag ? RDeviceStrings.EventType.SAVE_SUCCESS : RDeviceStrings.EventType.SAVE_FALSE)).ToString();
            alertRevieve(eventData);
        }
    }
}
