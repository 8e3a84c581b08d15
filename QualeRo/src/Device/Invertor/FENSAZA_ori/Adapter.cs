/*
 * Turns an inverter's polled data into display text, with P1 from input register 32 and energy and
 * power formatted into P2 to P4. A missing register or a value of "0" leaves P1 as "N/A". Opening
 * and closing do nothing, while the control panel method shows a modal parameter form and disposes
 * it once the form closes. getControlUIInfo reports all three flags false.
 */
using System.Collections.Generic;
using Monitor.SubDevice;
using Monitor;
using static Model.R;
using Model;
using QualeRo.App;

namespace QualeRo.Device.Invertor.FENSAZA_ori {
    public class Adapter:IInvertorAdapter {
        public UIInvertor.BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor) {
            UIInvertor.BaseInfo entry = new UIInvertor.BaseInfo();
            Dictionary<ushort, AnalogSignal> signalInputRegisters = invertor.signalInputRegisters;
            AnalogSignal signal = null;
            entry.P1 = "N/A";
            signalInputRegisters.TryGetValue(32, out signal);
            if (signal != null && signal.val != "0")
                entry.P1 = signal.val;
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
            FormFENSAZA_ISetParam form = new FormFENSAZA_ISetParam(invertor);
            form.ShowDialog();
            form.Dispose();
        }


        public UIInvertor.BaseControl getControlUIInfo() {
            return new UIInvertor.BaseControl(false,false,false);
        }
    }
}
