/*
 * Turns an alert record into a one-line text joined with "->". It starts with a system label, or
 * with the device name followed, for signal alerts, by the signal name.
 */
using Monitor;

namespace QualeRo.Parse
{
    public class AlertParse
    {
		public static string parse(Model.AlertData item){
			string str= string.Empty;
			
			if(Model.SolarType.AlertType.SYSTEM==item.type){//system
                str = string.Format("{0}->{1}", Model.R.iString.historyEvent_system, item.message);
			}else{
				Monitor.Device device=MonitorManager.getInstance().getDevice(item.deviceId);
				// Non-system alerts for an unknown device give "N/A". Types other than the three
				// handled here give an empty string.
				if(device==null)return "N/A";
				string deviceName;
				if(Model.SolarType.AlertType.DEVICE==item.type){//device
					deviceName=device.deviceData.name;
					str= string.Format("{0}->{1}",deviceName,item.message);
				}else if(Model.SolarType.AlertType.SIGNAL02==item.type){//signal
					deviceName=device.deviceData.name;
					DigitalSignal signal;
					// For example, device "Inv1", signal "Fan" and message "fault" give
					// "Inv1->Fan->fault". An unknown signal id gives "Inv1->N/A->fault".
					bool found = device.signalDiscreteInputs.TryGetValue((ushort)item.signalId,out signal);
					if(found){
						str= string.Format("{0}->{1}->{2}",deviceName,signal.signal.name,item.message);
					}else {
                        str = string.Format("{0}->{1}->{2}", deviceName, "N/A", item.message);
					}
				}
			}
			return str;
		}
    }
}
