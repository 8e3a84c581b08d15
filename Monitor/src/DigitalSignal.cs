/*
 * Tracks one on/off Modbus point in two stages. decode stores each freshly read bit, and flip
 * later commits it to the visible value, raising an alert only when the committed value changes.
 */
using System;
using Model;
using Model.SolarType;
using System.Threading;
using Monitor.Base;
using DAO;

namespace Monitor
{
    public class DigitalSignal : Signal
    {
        public DigitalSignalType signal { get; private set; }//信号量，全局只有一份，与模板共存亡
        public int val { get; private set; }//当前值
        private int val_temp { get; set; }//从端口里读到的值

        internal DigitalSignal(int functionCode, DigitalSignalType signal) : base(functionCode)
        {
            this.signal = signal;
            reset();
        }

        internal void decode(bool data)
        {
            val_temp = data ? 1 : 0;
        }

        private void triggleAlert(int value)
        {
            // Reserved points never produce alerts, whatever their value.
            if (signal.isReserve) return;

            AlertData alertMessage = new AlertData();
            // Function code 2 (discrete inputs) gives a SIGNAL02 alert; any other code gives SIGNAL01.
            alertMessage.type = functionCode == MODBUS.FUNC_CODE_READ_DISCRETE_INPUTS ? AlertType.SIGNAL02 : AlertType.SIGNAL01;
            alertMessage.signalId = signal.address;
            alertMessage.dtime = DateTime.Now;
            alertMessage.value = value.ToString();
            // isAlert is true only for alert-enabled signals whose new value differs from the
            // configured initial value, e.g. init 0 with value 1 gives true, and value 0 gives
            // false.
            alertMessage.isAlert = signal.isAlert ? value == signal.init ? false : true : false;
            sendAlert(alertMessage);
        }

        internal override void reset()
        {
            val = signal.init;
        }

        internal override void flip()
        {
            // Because the comparison comes before the assignment, repeated identical reads stay
            // silent and only transitions alert.
            if (val != val_temp)
                triggleAlert(val_temp);
            val = val_temp;
        }
    }
}
