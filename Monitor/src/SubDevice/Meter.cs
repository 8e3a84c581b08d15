/*
 * Defines a Device subtype built from DeviceData that adds no members of its own.
 */
using Model;

namespace Monitor.SubDevice
{
    public class Meter : Device
    {
        /// <summary>
        /// Internal, so only code in this assembly can construct a Meter.
        /// </summary>
        internal Meter(DeviceData device)
            : base(device)
        {
        }
    }
}
