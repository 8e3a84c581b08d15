/*
 * Plain record of one alert raised for a device signal, holding its time, value, message and alert
 * flag.
 */
using System;

using Model.SolarType;

namespace Model
{
    public class AlertData
    {
        public int id;

        public AlertType type;

        public int deviceId;

        public int signalId;

        public DateTime dtime;

        public string value;

        public string message;

        public bool isAlert;
    }
}
