/*
 * Base class for polled Modbus signals: it holds the function code the signal is read with and at
 * most one alert callback. Subclasses define reset, which restores the initial value, and flip,
 * which commits the latest read.
 */
using System;
using Model;
using DAO;
using System.Threading;
using Model.SolarType;

namespace Monitor.Base
{
    public abstract class Signal
    {
        public int id { get; protected set; }
        public int functionCode { get; protected set; }

        protected readonly static log4net.ILog log = log4net.LogManager.GetLogger(typeof(Signal));
        protected Model.Delegate.AlertCallback alertReciver = null;

        public Signal(int functionCode)
        {
            this.functionCode = functionCode;
        }

        internal void registerAlertReciever(Model.Delegate.AlertCallback alertReciver)
        {
            this.alertReciver = alertReciver;
        }

        protected void sendAlert(AlertData message)
        {
            // If no receiver has been registered, the alert is dropped.
            if (alertReciver != null)
                alertReciver(message);
        }

        internal abstract void reset();
        internal abstract void flip();
    }
}
