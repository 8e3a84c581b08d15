/*
 * Turns a device record into a runtime device object, choosing the class by its type id: inverter
 * and environment ids each get their own class, and every other id becomes a SolarDevice.
 */
using Model;
using Monitor.SubDevice;
using System;

namespace Monitor.Base
{
    class DeviceFactory
    {
        public static Device create(DeviceData device)
        {
            // A null record throws here, but an unknown type id never fails.
            if (device == null)
                throw new ArgumentNullException("必须提供有效的参数才能创建设备");
            Device d = null;
            if(device.deviceTypeId == (int)SolarType.EDeviceType.INVERTOR)
                d = new Invertor(device);
            else if(device.deviceTypeId == (int)SolarType.EDeviceType.ENVIRONMENT)
                d = new SubDevice.Environment(device);
            else
                d = new SolarDevice(device);
            return d;
        }
    }
}
