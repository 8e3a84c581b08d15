/*
 * Adapts the EAGF inverter model to the common inverter UI. The summary shows link state and
 * energy figures, start and stop do nothing, and only the info dialog is offered.
 */
using System.Windows.Forms;
using QualeRo.App;
using Model;
using Monitor;
using Monitor.SubDevice;
using static QualeRo.Device.Invertor.UIInvertor;


namespace QualeRo.Device.Invertor.EAGF
{
	public class Adapter : IInvertorAdapter
	{
        public BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor) {
            BaseInfo info = new BaseInfo();
            

            info.P1 = "N/A";
            // P1 is always overwritten here, so the N/A default never survives. The text is
            // Chinese for communication success or communication failure.
            if (invertor.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS)
            {
                info.P1 = "通讯成功";
            }
            else
            {
                info.P1 = "通讯失败";
            }
            // The "0.##" format keeps up to two decimals and drops trailing zeros, e.g. 5 gives
            // "5kWH" and 3.1 gives "3.1kWH".
            info.P2 = invertor.dailyEnergy.ToString("0.##") + "kWH";
            info.P3 = invertor.totalEnergy.ToString("0.##") + "kWH";
            info.P4 = invertor.power.ToString("0.##") + "kW";
            return info;
        }

        public void openInvertor(Monitor.SubDevice.Invertor invertor) { 
        
        }
        public void closeInvertor(Monitor.SubDevice.Invertor invertor) { 
        
        }
        public void openInvertorControlPanel(Monitor.SubDevice.Invertor invertor) {
            FormEAGFInfo form = new FormEAGFInfo(invertor);
            form.ShowDialog();
            form.Dispose();
        }
        public BaseControl getControlUIInfo() {
            // Passes false for all three flags, where the EAKTF adapter passes true for each.
            return new BaseControl(false, false, false);
        }
    }
}
