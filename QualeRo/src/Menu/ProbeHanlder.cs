/*
 * Callback types: one takes a DeviceData, one a ProbeResult, one returns bool.
 */
using Model;

namespace QualeRo.Menu {
    public delegate void AddDevice(DeviceData deviceData);
    public delegate void ProbeFinish(ProbeResult result);
    public delegate bool ProbeCancelCheck();
}
