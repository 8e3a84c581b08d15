/*
 * Contract each inverter model implements: build display text from polled data, open or close the
 * device, show its control panel, and report control flags.
 */
using Monitor.SubDevice;
using Monitor;

namespace QualeRo.Device.Invertor {
    public delegate void dSolarRefresh(Monitor.Device device);

    public interface IInvertorAdapter {

        UIInvertor.BaseInfo refreshBaseInfo(Monitor.SubDevice.Invertor invertor);

        void openInvertor(Monitor.SubDevice.Invertor invertor);

        void closeInvertor(Monitor.SubDevice.Invertor invertor);

        void openInvertorControlPanel(Monitor.SubDevice.Invertor invertor);

        UIInvertor.BaseControl getControlUIInfo();
    }
}
