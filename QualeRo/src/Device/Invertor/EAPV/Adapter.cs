/*
 * Adapts one inverter model to IInvertorAdapter. refreshBaseInfo turns the inverter's discrete
 * inputs and its energy and power fields into a four-text summary. openInvertor and closeInvertor
 * each write a one-word command to the same holding register through the MonitorManager singleton,
 * then show a success or failure message box. getControlUIInfo returns a BaseControl built from
 * three fixed flags.
 */
using System;
using System.Collections.Generic;
using static QualeRo.Device.Invertor.UIInvertor;
using QualeRo.Device.Invertor;
using Monitor.SubDevice;
using Monitor;
using static Model.R;
using System.Windows.Forms;

namespace QualeRo.Device.Invertor.EAPV
{
    public class Adapter : IInvertorAdapter
    {
        public BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor)
        {
            BaseInfo info = new BaseInfo();
            Dictionary<UInt16, DigitalSignal> dic = invertor.signalDiscreteInputs;
            DigitalSignal ds = null;
            // P1 stays "N/A" unless one of inputs 0 to 6 is present with val 1. Keys are tested in
            // ascending order and the first match wins, so if inputs 2 and 5 are both set, P1
            // takes the name of input 2.
            info.P1 = "N/A";
            if (dic.TryGetValue(0, out ds) && ds.val == 1)
                info.P1 = ds.signal.name;
            else if (dic.TryGetValue(1, out ds) && ds.val == 1)
                info.P1 = ds.signal.name;
            else if (dic.TryGetValue(2, out ds) && ds.val == 1)
                info.P1 = ds.signal.name;
            else if (dic.TryGetValue(3, out ds) && ds.val == 1)
                info.P1 = ds.signal.name;
            else if (dic.TryGetValue(4, out ds) && ds.val == 1)
                info.P1 = ds.signal.name;
            else if (dic.TryGetValue(5, out ds) && ds.val == 1)
                info.P1 = ds.signal.name;
            else if (dic.TryGetValue(6, out ds) && ds.val == 1)
                info.P1 = ds.signal.name;
            // "0.##" keeps at most two decimals and drops trailing zeros: 12.5 gives "12.5kWH",
            // 3.456 gives "3.46kWH", and 0 gives "0kWH".
            info.P2 = invertor.dailyEnergy.ToString("0.##") + "kWH";
            info.P3 = invertor.totalEnergy.ToString("0.##") + "kWH";
            info.P4 = invertor.power.ToString("0.##") + "kW";

            return info;
        }
        public void openInvertor(Monitor.SubDevice.Invertor invertor)
        {
            MonitorManager monitorManag = MonitorManager.getInstance();
            // Open and close write the same register, 24603, and differ only in the value: 0x55
            // here, 0xAA in closeInvertor.
            if (monitorManag.writeSingleRegister(invertor.deviceData, 24603, 0x55))
                MessageBox.Show(iString.fensaza_setSuccess, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(iString.fensaza_setFail, iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void closeInvertor(Monitor.SubDevice.Invertor invertor)
        {
            MonitorManager monitorManag = MonitorManager.getInstance();
            if (monitorManag.writeSingleRegister(invertor.deviceData, 24603, 0xAA))
                MessageBox.Show(iString.fensaza_setSuccess, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(iString.fensaza_setFail, iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void openInvertorControlPanel(Monitor.SubDevice.Invertor invertor)
        {
        }

        public UIInvertor.BaseControl getControlUIInfo()
        {
            return new BaseControl(true, true, false);
        }
    }
}
