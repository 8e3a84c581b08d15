/*
 * Inverter device that derives power and energy figures from its analog signals on each refresh
 * and reports them periodically. Its init override, run from the base constructor, finds the total
 * and daily energy signals and their database column names. onSignalRefresh scales the matching
 * signals, and onSingalRefreshFinished can replace power with the phase sum. A second timer,
 * started and stopped together with the save timer, pushes power and daily energy every 30 s to
 * PowerStock and EnergyStock while the device is connected.
 */
using System;
using Model;
using log4net;
using System.ComponentModel;
using System.Threading;
namespace Monitor.SubDevice
{
    public sealed class Invertor : Device
    {
        private double _dailyEnergy = 0d;
        /// <summary>
        /// Period of invertorTimer; the first push comes 5 s after start.
        /// </summary>
        private const int STATISTIC_INTERVAL = 30000; //盘点间隔（毫秒）

        private bool ispowerSumByRST = false;
        /// <summary>
        /// RST三相功率和是否作为Invertor实时功率
        /// </summary>
        [DefaultValue(false)]
        public bool IsPowerSumByRST
        {
            get { return ispowerSumByRST; }
            internal set { ispowerSumByRST = value; }
        }
        private double _power = 0d;
        /// <summary>
        /// 实时功率(kW)
        /// </summary>
        [DefaultValue(0d)]
        public double power
        {
            get { return this._power; }
            private set { this._power = value; }
        }
        private double rpower = 0d;
        /// <summary>
        /// 实时功率(R相 kW)
        /// </summary>
        [DefaultValue(0d)]
        public double RPower
        {
            get { return rpower; }
            private set { rpower = value; }
        }
        private double spower = 0d;
        /// <summary>
        /// 实时功率(S相 kW)
        /// </summary>
        [DefaultValue(0d)]
        public double SPower
        {
            get { return spower; }
            private set { spower = value; }
        }
        private double tpower = 0d;
        /// <summary>
        /// 实时功率(T相 kW)
        /// </summary>
        [DefaultValue(0d)]
        public double TPower
        {
            get { return tpower; }
            private set { tpower = value; }
        }
        /// <summary>
        /// 日发电量(kW·h)
        /// </summary>
        public double dailyEnergy 
        {
            get
            {
                // Reading this property resets the stored value once today's date is past the date
                // of the last update. A last update yesterday at 23:59 read today at 00:01 returns
                // 0 and stores 0. While updateTime is still MinValue, the getter always returns 0.
                if (DateTime.Now.Date > this.updateTime.Date)
                    _dailyEnergy = 0d;
                return _dailyEnergy;
            }
            private set
            {
                _dailyEnergy = value;
            }
        }
        private double _totalEnergy = 0d;
        /// <summary>
        /// 累计发电量(kW·h)
        /// </summary>
        public double totalEnergy
        {
            get { return _totalEnergy; }
            private set { _totalEnergy = value; }
        }
        private double _yearEnsrgy = 0d;
        /// <summary>
        /// 年发电量(kW·h)
        /// </summary>
        public double yearEnsrgy
        {
            get { return _yearEnsrgy; }
            private set { _yearEnsrgy = value; }
        }
        private double _capacity = 0d;
        /// <summary>
        /// 装机容量(kW)
        /// </summary>
        public double capacity
        {
            get { return _capacity; }
            private set { _capacity = value; }
        }
        private string columnNameForTotalEnergy = string.Empty;
        /// <summary>
        /// Database column of the total energy signal, in the same prefix-plus-address form that
        /// timerCallback writes. It stays empty if the type has no such signal.
        /// </summary>
        public string ColumnNameForTotalEnergy
        {
            get { return columnNameForTotalEnergy; }
            private set { columnNameForTotalEnergy = value; }
        }
        private string columnNameForDailyEnergy = string.Empty;
        public string ColumnNameForDailyEnergy
        {
            get { return columnNameForDailyEnergy; }
            private set { columnNameForDailyEnergy = value; }
        }

        private AnalogSignalType totalEnergySignalInfo;
        /// <summary>
        /// 累计发电量信号
        /// </summary>
        public AnalogSignalType TotalEnergySignalInfo
        {
            get { return totalEnergySignalInfo; }
            private set { totalEnergySignalInfo = value; }
        }
        private AnalogSignalType dailyEnergySignalInfo;
        /// <summary>
        /// 日发电量信号
        /// </summary>
        public AnalogSignalType DailyEnergySignalInfo
        {
            get { return dailyEnergySignalInfo; }
            private set { dailyEnergySignalInfo = value; }
        }
        System.Threading.Timer invertorTimer = null;
        /// <summary>
        /// By the time this body runs, the base constructor has already run init and set
        /// deviceType. This class's field initializers run before the base constructor, so they do
        /// not overwrite what init assigned.
        /// </summary>
        internal Invertor(Model.DeviceData device)
            : base(device)
        {
            this.power = 0;
            this.dailyEnergy = 0;
            this.totalEnergy = 0;
            this.yearEnsrgy = 0;
            this.capacity = deviceData.capacity;
            
            this.IsPowerSumByRST = deviceType.IsPowerSumByRST;
            // Created without a schedule; startTimer gives it one.
            invertorTimer = new System.Threading.Timer(invertorTimerCallback);
        }
        
        /// <summary>
        /// Input registers are scanned after holding registers, so if both groups carry a
        /// totalEnergy or dailyEnergy signal, the input-register one is kept. Each prefix matches
        /// the column name that timerCallback uses for its group.
        /// </summary>
        protected override void init()
        {
            base.init();
            string prefix;
            if (base.signalHoldRegisters != null)
            {
                prefix = "sid_03_";
                foreach (AnalogSignal analogSignal in base.signalHoldRegisters.Values)
                {
                    if (analogSignal.signal.signalCode == "totalEnergy")
                    {
                        this.TotalEnergySignalInfo = analogSignal.signal;
                        this.ColumnNameForTotalEnergy = prefix + analogSignal.signal.address.ToString();
                    }
                    if (analogSignal.signal.signalCode == "dailyEnergy")
                    {
                        this.DailyEnergySignalInfo = analogSignal.signal;
                        this.ColumnNameForDailyEnergy = prefix + analogSignal.signal.address.ToString();
                    }
                }
            }
            if (base.signalInputRegisters != null)
            {
                prefix = "sid_04_";
                foreach (AnalogSignal analogSignal in base.signalInputRegisters.Values)
                {
                    if (analogSignal.signal.signalCode == "totalEnergy")
                    {
                        this.TotalEnergySignalInfo = analogSignal.signal;
                        this.ColumnNameForTotalEnergy = prefix + analogSignal.signal.address.ToString();
                    }
                    if (analogSignal.signal.signalCode == "dailyEnergy")
                    {
                        this.DailyEnergySignalInfo = analogSignal.signal;
                        this.ColumnNameForDailyEnergy = prefix + analogSignal.signal.address.ToString();
                    }
                }
            }
        }

        protected override void onSignalRefresh(AnalogSignal signal)
        {
            base.onSignalRefresh(signal);

            // Each matched code is parsed and multiplied by unitFactor / 1000: a val of "2500"
            // with unitFactor 1 gives 2.5. An exception from double.Parse propagates out of flip.
            switch (signal.signal.signalCode)
            {
                case "outputPower":
                    this.power = double.Parse(signal.val) * signal.signal.unitFactor / 1000;
                    break;
                case "R-outputPower":
                    this.RPower = double.Parse(signal.val) * signal.signal.unitFactor / 1000;
                    break;
                case "S-outputPower":
                    this.SPower = double.Parse(signal.val) * signal.signal.unitFactor / 1000;
                    break;
                case "T-outputPower":
                    this.TPower = double.Parse(signal.val) * signal.signal.unitFactor / 1000;
                    break;
                // Sets the stored daily figure from the device; the getter's date reset then holds
                // only until the next successful refresh.
                case "dailyEnergy":
                    this.dailyEnergy = double.Parse(signal.val) * signal.signal.unitFactor / 1000;
                    break;
                case "totalEnergy":
                    this.totalEnergy = double.Parse(signal.val) * signal.signal.unitFactor / 1000;
                    break;
                default:
                    break;
            }
        }

        protected override void onSingalRefreshFinished()
        {
            base.onSingalRefreshFinished();
            //查看是否存在三相功率字段，采用三相功率之和
            if (IsPowerSumByRST)
            {
                // This hook runs after every signal's hook, so the phase sum replaces any
                // outputPower value read in the same refresh; 1.2 + 1.1 + 1.3 gives 3.6.
                this.power = this.RPower + this.SPower + this.TPower;
            }
        }

        protected override void reset()
        {
            // Energy figures survive a reset; only the instantaneous power values go to zero.
            base.reset();
            this.power = 0;
            this.RPower = 0;
            this.SPower = 0;
            this.TPower = 0;
        }
        protected override void startTimer()
        {
            // Both timers share start and stop, so statistics are pushed only while saving is
            // scheduled.
            base.startTimer();
            invertorTimer.Change(5000, STATISTIC_INTERVAL);
        }
        protected override void stopTimer()
        {
            base.stopTimer();
            invertorTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// 调度盘点定时回调
        /// </summary>
        /// <param name="state"></param>
        private void invertorTimerCallback(object state)
        {
            // Nothing is pushed while the device is not connected; a connected device without a
            // timestamp logs a warning on each tick instead.
            if (connectState != Model.SolarType.EDeviceConnectState.CONNECT_SUCCESS) return;
            if (this.updateTime == DateTime.MinValue)
            {
                log.Warn("逆变器盘点：数据时间戳错误！");
                return;
            }
            try
            {
                // Both values are sent as strings stamped with the tick's current time rather than
                // updateTime. Reading dailyEnergy here can apply its date reset.
                PowerStock.getInstance().producer(deviceData.id, DateTime.Now, power.ToString());
                EnergyStock.getInstance().producer(deviceData.id, DateTime.Now, dailyEnergy.ToString());
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }
    }
}
