/*
 * Turns an inverter's polled data into display text, with P1 a status label decoded from input
 * register 24 and energy and power formatted into P2 to P4. Its open, close and panel methods do
 * nothing, and all three control flags are false.
 */
using System.Collections.Generic;
using Monitor.SubDevice;
using Monitor;
using System.Windows.Forms;
using static Model.R;
using Model;
using QualeRo.App;

namespace QualeRo.Device.Invertor.OMNK {
    public class Adapter: IInvertorAdapter {

        public UIInvertor.BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor) {
            UIInvertor.BaseInfo entry = new UIInvertor.BaseInfo();
            Dictionary<ushort, AnalogSignal> signalInputRegisters = invertor.signalInputRegisters;
            AnalogSignal signal = null;
            // This default is always overwritten below, because the final else also covers a
            // missing register.
            entry.P1 = "N/A";
            signalInputRegisters.TryGetValue(24, out signal);
            // Codes "0" to "3" each map to a fixed label; any other value, or a null signal when
            // register 24 is absent, falls through to the last label.
            if (signal != null && signal.val == "0")
                entry.P1 = "待机";
            else if (signal != null && signal.val == "1")
                entry.P1 = "正常充电";
            else if (signal != null && signal.val == "2")
                entry.P1 = "故障";
            else if (signal != null && signal.val == "3")
                entry.P1 = "保护模式";
            else
                entry.P1 = "无法获取";
            entry.P2 = invertor.dailyEnergy.ToString("0.##") + "kWH";
            entry.P3 = invertor.totalEnergy.ToString("0.##") + "kWH";
            entry.P4 = invertor.power.ToString("0.##") + "kW";
            return entry;
        }

        public void openInvertor(Monitor.SubDevice.Invertor invertor) {
        }

        public void closeInvertor(Monitor.SubDevice.Invertor invertor) {
        }


        public void openInvertorControlPanel(Monitor.SubDevice.Invertor invertor) {
        }


        public UIInvertor.BaseControl getControlUIInfo() {
            return new UIInvertor.BaseControl(false, false, false);
        }
    }
}
