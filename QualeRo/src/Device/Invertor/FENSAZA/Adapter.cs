/*
 * Turns an inverter's polled data into display text and lets the user switch the inverter and edit
 * its parameters. refreshBaseInfo takes P1 from input register 19 and formats energy and power
 * into P2 to P4. openInvertor and closeInvertor write to register 0x60 through the MonitorManager
 * singleton and report the outcome in a message. openInvertorControlPanel shows a modal parameter
 * form, and getControlUIInfo reports all three flags true.
 */
using System.Collections.Generic;
using Monitor.SubDevice;
using Monitor;
using System.Windows.Forms;
using static Model.R;
using Model;
using QualeRo.App;

namespace QualeRo.Device.Invertor.FENSAZA {
    public class Adapter : IInvertorAdapter {
        public UIInvertor.BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor) {
            UIInvertor.BaseInfo entry = new UIInvertor.BaseInfo();
            Dictionary<ushort, AnalogSignal> signalInputRegisters = invertor.signalInputRegisters;
            AnalogSignal signal = null;
            entry.P1 = "N/A";
            signalInputRegisters.TryGetValue(19, out signal);
            // A value of "0" is treated like a missing register, so P1 stays "N/A".
            if (signal != null && signal.val != "0")
                entry.P1 = signal.val;
            entry.P2 = invertor.dailyEnergy.ToString("0.##") + "kWH";
            entry.P3 = invertor.totalEnergy.ToString("0.##") + "kWH";
            entry.P4 = invertor.power.ToString("0.##") + "kW";
            return entry;
        }

        public void openInvertor(Monitor.SubDevice.Invertor invertor) {
            MonitorManager monitorManager= MonitorManager.getInstance();
            // Opening writes 0x55 and closing writes 0xAA to the same register 0x60; the success
            // or failed message depends only on the boolean the write returns.
            if (monitorManager.writeSingleRegister(invertor.deviceData, 0x60, 0x55)){
                MessageUtil.showMessage(MessageUtil.AppMessageTip.SUCCESS);
            } else {
                MessageUtil.showMessage(MessageUtil.AppMessageTip.FAILED);
            }
        }

        public void closeInvertor(Monitor.SubDevice.Invertor invertor) {
            MonitorManager monitorManager = MonitorManager.getInstance();
            if (monitorManager.writeSingleRegister(invertor.deviceData, 0x60, 0xAA)) {
                MessageUtil.showMessage(MessageUtil.AppMessageTip.SUCCESS);
            } else {
                MessageUtil.showMessage(MessageUtil.AppMessageTip.FAILED);
            }
        }


        public void openInvertorControlPanel(Monitor.SubDevice.Invertor invertor) {
            FormFensaZaSetParam form = new FormFensaZaSetParam(invertor);
            form.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed here after
            // the dialog returns.
            form.Dispose();
        }

        public UIInvertor.BaseControl getControlUIInfo() {
            return new UIInvertor.BaseControl(true, true, true);
        }
    }
}
