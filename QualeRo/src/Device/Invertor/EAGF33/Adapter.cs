/*
 * Turns an inverter's polled data into display text and offers no control actions. refreshBaseInfo
 * takes P1 from input register 9 and formats daily energy, total energy and power into P2 to P4.
 * The open, close and panel methods do nothing, and getControlUIInfo reports all three flags
 * false.
 */
using System.Collections.Generic;
using Monitor.SubDevice;
using Monitor;
using static Model.R;
using Model;
using QualeRo.App;

namespace QualeRo.Device.Invertor.EAGF33 {
    public class Adapter : IInvertorAdapter {
        public UIInvertor.BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor) {
            UIInvertor.BaseInfo entry = new UIInvertor.BaseInfo();
            Dictionary<ushort, AnalogSignal> signalInputRegisters = invertor.signalInputRegisters;
            AnalogSignal signal = null;
            entry.P1 = "N/A";
            // TryGetValue leaves signal null when register 9 is absent, so P1 keeps "N/A".
            signalInputRegisters.TryGetValue(9, out signal);
            if (signal != null) {
                entry.P1 = signal.val;
            }
            // "0.##" keeps at most two decimals, so 3.456 becomes "3.46kWH" and 5 becomes "5kWH".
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
