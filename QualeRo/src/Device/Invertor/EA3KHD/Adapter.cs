/*
 * Adapts an EA3KHD invertor's data for the monitoring UI. refreshBaseInfo turns its discrete
 * inputs and its energy and power readings into four display strings. The open, close and
 * control-panel calls do nothing, and getControlUIInfo returns a BaseControl built with three
 * false flags.
 */
using System.Collections.Generic;

using Monitor;
using Monitor.SubDevice;
using System.Windows.Forms;
using Model;
using static Model.R;

namespace QualeRo.Device.Invertor.EA3KHD
{
    public class Adapter:IInvertorAdapter
    {
        public UIInvertor.BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor)
        {
            UIInvertor.BaseInfo rtInfo = new UIInvertor.BaseInfo();
            Dictionary<ushort, DigitalSignal> discretes = invertor.signalDiscreteInputs;

            DigitalSignal dSig;            
            rtInfo.P1 = "N/A";
            // Addresses 32 to 39 are checked in ascending order, and the first one that is present
            // with val 1 supplies P1's text. Missing addresses are skipped, and if none is set P1
            // stays N/A. For example, if 33 and 36 are both 1, P1 is the signal name of 33.
            if (discretes.TryGetValue(32, out dSig)  && dSig.val == 1)
                rtInfo.P1 = dSig.signal.name;
            else if (discretes.TryGetValue(33, out dSig) && dSig.val == 1)
                rtInfo.P1 = dSig.signal.name;
            else if (discretes.TryGetValue(34, out dSig) && dSig.val == 1)
                rtInfo.P1 = dSig.signal.name;
            else if (discretes.TryGetValue(35, out dSig) && dSig.val == 1)
                rtInfo.P1 = dSig.signal.name;
            else if (discretes.TryGetValue(36, out dSig) && dSig.val == 1)
                rtInfo.P1 = dSig.signal.name;
            else if (discretes.TryGetValue(37, out dSig) && dSig.val == 1)
                rtInfo.P1 = dSig.signal.name;
            else if (discretes.TryGetValue(38, out dSig) && dSig.val == 1)
                rtInfo.P1 = dSig.signal.name;
            else if (discretes.TryGetValue(39, out dSig) && dSig.val == 1)
                rtInfo.P1 = dSig.signal.name;

            // The 0.## format keeps at most two decimals and drops trailing zeros, so 12.346 shows
            // as 12.35kWH and 3.0 as 3kWH; P3 and P4 use the same format.
            rtInfo.P2 = invertor.dailyEnergy.ToString("0.##") + "kWH";

            rtInfo.P3 = invertor.totalEnergy.ToString("0.##") + "kWH";

            rtInfo.P4 = invertor.power.ToString("0.##") + "kW";
         
            return rtInfo;
        }


        /// <summary>
        /// Opening, closing and showing the control panel need no action for this model, so these
        /// three calls return at once.
        /// </summary>
        public void openInvertor(Monitor.SubDevice.Invertor invertor)
        {
        }

        public void closeInvertor(Monitor.SubDevice.Invertor invertor)
        {
        }

        public void openInvertorControlPanel(Monitor.SubDevice.Invertor invertor)
        {            
        }


        public UIInvertor.BaseControl getControlUIInfo()
        {
            return new UIInvertor.BaseControl(false ,false,false);
        }
    }
}
