/*
 * Gives an inverter adapter that drives no device, since none of its methods read the inverter
 * passed in.
 */
using System;
using static QualeRo.Device.Invertor.UIInvertor;
using Monitor.SubDevice;

namespace QualeRo.Device.Invertor
{
    class BaseInverterAdapter : IInvertorAdapter
    {
        #region IInvertorAdapter 成员

        public BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor)
        {
            return new BaseInfo();
        }

        public void openInvertor(Monitor.SubDevice.Invertor invertor)
        {
        }

        public void closeInvertor(Monitor.SubDevice.Invertor invertor)
        {
        }

        public void openInvertorControlPanel(Monitor.SubDevice.Invertor invertor)
        {
            throw new NotImplementedException();
        }

        public UIInvertor.BaseControl getControlUIInfo()
        {
            // Builds a new BaseControl with all three constructor flags false on each call.
            return new BaseControl(false, false, false);
        }

        #endregion
    }
}
