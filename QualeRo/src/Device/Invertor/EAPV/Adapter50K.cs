/*
 * Adapts one inverter model for display and control. refreshBaseInfo builds a BaseInfo summary
 * from the monitored Invertor: its state text comes from the discrete inputs, and its energy and
 * power readings are formatted as text. openInvertor and closeInvertor each write one value to the
 * same register through the MonitorManager singleton and report the result in a message box.
 * openInvertorControlPanel does nothing, and getControlUIInfo returns fixed flags.
 */
using System.Collections.Generic;
using Monitor;
using System.Windows.Forms;
using Model;
using Monitor.SubDevice;
using static QualeRo.Device.Invertor.UIInvertor;

namespace QualeRo.Device.Invertor.EAPV
{
    /// <summary>
    /// 功能：50K形式的基本信息
    /// </summary>
    public class Adapter50K : IInvertorAdapter
    {
        /// <summary>
        /// 基本信息
        /// </summary>
        /// <returns></returns>
        public BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor)
        {
            BaseInfo invertorBaseInfo = new BaseInfo();
            //state
            Dictionary<ushort, DigitalSignal> discreteInputs = invertor.signalDiscreteInputs;
            // P1 takes the signal name of the first discrete input, checked in key order 0 through
            // 7, whose val is 1. For example, if inputs 2 and 5 are both 1, P1 gets the name of
            // input 2. Keys that are missing are skipped, and if no input matches, P1 keeps "N/A".
            DigitalSignal discreteSignal = null;
            invertorBaseInfo.P1 = "N/A";
            if (discreteInputs.TryGetValue(0, out discreteSignal) && discreteSignal.val == 1)
            { invertorBaseInfo.P1 = discreteSignal.signal.name; }
            else if (discreteInputs.TryGetValue(1, out discreteSignal) && discreteSignal.val == 1)
            { invertorBaseInfo.P1 = discreteSignal.signal.name; }
            else if (discreteInputs.TryGetValue(2, out discreteSignal) && discreteSignal.val == 1)
            { invertorBaseInfo.P1 = discreteSignal.signal.name; }
            else if (discreteInputs.TryGetValue(3, out discreteSignal) && discreteSignal.val == 1)
            { invertorBaseInfo.P1 = discreteSignal.signal.name; }
            else if (discreteInputs.TryGetValue(4, out discreteSignal) && discreteSignal.val == 1)
            { invertorBaseInfo.P1 = discreteSignal.signal.name; }
            else if (discreteInputs.TryGetValue(5, out discreteSignal) && discreteSignal.val == 1)
            { invertorBaseInfo.P1 = discreteSignal.signal.name; }
            else if (discreteInputs.TryGetValue(6, out discreteSignal) && discreteSignal.val == 1)
            { invertorBaseInfo.P1 = discreteSignal.signal.name; }
            else if (discreteInputs.TryGetValue(7, out discreteSignal) && discreteSignal.val == 1)
            { invertorBaseInfo.P1 = discreteSignal.signal.name; }

            // The "0.##" format drops trailing zeros and keeps at most two decimals, so 12.3 shows
            // "12.3kWH" and 5 shows "5kWH".
            invertorBaseInfo.P2 = invertor.dailyEnergy.ToString("0.##") + "kWH";
            invertorBaseInfo.P3 = invertor.totalEnergy.ToString("0.##") + "kWH";
            invertorBaseInfo.P4 = invertor.power.ToString("0.##") + "kW";
            return invertorBaseInfo;
        }

        /// <summary>
        /// 控制开关机
        /// </summary>
        /// <param name="invertor">控制的逆变器</param>
        public void openInvertor(Monitor.SubDevice.Invertor invertor)
        {
            // openInvertor and closeInvertor write to the same register 24603 and differ only in
            // the value: 85 here and 170 in closeInvertor. A false return from writeSingleRegister
            // shows the failure box instead of the success box.
            MonitorManager monitorManager = MonitorManager.getInstance();
            //设置标志
            if (monitorManager.writeSingleRegister(invertor.deviceData, 24603, 85))
                MessageBox.Show(R.iString.fensaza_setSuccess, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);   
            else
                MessageBox.Show(R.iString.fensaza_setFail, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 控制开关机
        /// </summary>
        /// <param name="invertor">控制的逆变器</param>
        public void closeInvertor(Monitor.SubDevice.Invertor invertor)
        {
            MonitorManager monitorManager = MonitorManager.getInstance();
            //设置标志
            if (monitorManager.writeSingleRegister(invertor.deviceData, 24603, 170))
                MessageBox.Show(R.iString.fensaza_setSuccess, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(R.iString.fensaza_setFail, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 打开逆变器控制界面
        /// </summary>
        public void openInvertorControlPanel(Monitor.SubDevice.Invertor invertor)
        {
        }

        public BaseControl getControlUIInfo()
        {
            // A new BaseControl with the same three flags is returned on every call, and it does
            // not depend on any invertor.
            return new BaseControl(true, true, false);
        }
    }
}
