/*
 * Device subtype that uses the base polling, saving and alerts unchanged.
 */
using log4net;

namespace Monitor.SubDevice
{
    public class SolarDevice : Device
    {
        internal SolarDevice(Model.DeviceData device)
            : base(device)
        {
        }
    }
}
