/*
 * Adapts the EAKTF inverter model to the common inverter UI. The summary takes run state from
 * input register 31 and energy figures from the polled device. Start and stop write fixed values
 * to register 4 through MonitorManager and report the outcome in a message box. The control panel
 * is a modal parameter form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using QualeRo.App;
using Model;
using Monitor;
using Monitor.SubDevice;
using static QualeRo.Device.Invertor.UIInvertor;

namespace QualeRo.Device.Invertor.EAKTF
{
	public class Adapter:IInvertorAdapter
	{
        public BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor) {
            BaseInfo info = new BaseInfo();

            Dictionary<ushort, AnalogSignal> signalInputRegisters = invertor.signalInputRegisters;
            AnalogSignal signal = null;
            info.P1 = "N/A";
            // If register 31 has not been read, signal stays null and P1 keeps N/A. Otherwise the
            // text "0" shows the stopped string and any other value shows the normal string.
            signalInputRegisters.TryGetValue(31, out signal);
            if (signal != null)
            {
                if (signal.val == "0")
                {
                    info.P1 = Model.R.iString.eaktf_stop;
                }
                else
                {
                    info.P1 = Model.R.iString.eaktf_normal;
                }
            }
            info.P2 = invertor.dailyEnergy.ToString("0.##") + "kWH";
            info.P3 = invertor.totalEnergy.ToString("0.##") + "kWH";
            info.P4 = invertor.power.ToString("0.##") + "kW";
            return info;
        }
        public void openInvertor(Monitor.SubDevice.Invertor invertor) {
            MonitorManager monitor = MonitorManager.getInstance();
            // Start writes 0xCF and stop writes 0xCE to the same register. A false return from the
            // write is shown as a failure message.
            if (monitor.writeSingleRegister(invertor.deviceData, 4, 0xCF))
            {
                MessageUtil.showMessage(MessageUtil.AppMessageTip.SUCCESS);
            }
            else
            {
                MessageUtil.showMessage(MessageUtil.AppMessageTip.FAILED);
            }
        }
        public void closeInvertor(Monitor.SubDevice.Invertor invertor) {
            MonitorManager monitor = MonitorManager.getInstance();
            if (monitor.writeSingleRegister(invertor.deviceData, 4, 0xCE))
            {
                MessageUtil.showMessage(MessageUtil.AppMessageTip.SUCCESS);
            }
            else
            {
                MessageUtil.showMessage(MessageUtil.AppMessageTip.FAILED);
            }
        }
        public void openInvertorControlPanel(Monitor.SubDevice.Invertor invertor) {
            FormEaktfSetParam form = new FormEaktfSetParam(invertor);
            // ShowDialog blocks until the form closes, and the form is then disposed explicitly,
            // because closing a modal form does not dispose it.
            form.ShowDialog();
            form.Dispose();
        }
        public BaseControl getControlUIInfo() {
            // Enables all three controls that the EAGF adapter disables.
            return new BaseControl(true, true, true);
        }
    }
}
