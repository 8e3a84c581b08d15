/*
 * Environment device that keeps radiation and temperature from the signals coded "radiation" and
 * "tempreture", parsing each refreshed value with double.Parse. Other signal codes are ignored.
 */
using System;
using log4net;
using System.ComponentModel;

namespace Monitor.SubDevice
{
    public class Environment : Device
    {
        /// <summary>
        /// 辐射强度
        /// </summary>
        [DefaultValue(0.0)]
        public double Radiation { get; private set; }
        /// <summary>
        /// 温度
        /// </summary>
        [DefaultValue(0.0)]
        public double Tempreture { get; private set; }

        internal Environment(Model.DeviceData device)
            : base(device)
        {
        }
        protected override void onSignalRefresh(AnalogSignal signal)
        {
            base.onSignalRefresh(signal);
            // A val that is not a number makes double.Parse throw out of the refresh.
            switch (signal.signal.signalCode)
            {
                case "radiation":
                    this.Radiation = double.Parse(signal.val);
                    break;
                case "tempreture":
                    this.Tempreture = double.Parse(signal.val);
                    break;
            }
        }

    }
}
