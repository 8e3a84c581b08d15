/*
 * Holds one device's configuration: its identity, type and protocol ids, capacity, connection
 * settings for a network address and port or for a serial port, timeouts, slave address and unit
 * assignment. The unit id is staged in unitIdTemp and takes effect only when refreshUnitId copies
 * it into unitId.
 */
using System;

using Model.SolarType;

namespace Model
{
    public class DeviceData
    {
        public int id;

        public DateTime createDateTime;

        public string name;

        public int deviceTypeId;

        public int protocolId;


        public DateTime devcieInstallDateTime;
        public double capacity;

        public string fileName;

        public PortType portType;

        /// <summary>
        /// 存储间隔，单位秒
        /// </summary>
        public int writeDBInterval;


        public string ip;
        public int port;

        public string com;
        public int baudrate;
        public int dataBit;
        public int stopBit;
        public int parity;

        public int writeTimeout;
        public int readTimeout;

        /// <summary>
        /// 从机地址
        /// </summary>
        public UInt16 slaveId;

        /// <summary>
        /// [0]数据中断,[1]链路中断
        /// </summary>
        public int interruptType;

        public int unitId;
        public string unitName;

        public int unitIdTemp;
        public void refreshUnitId()
        {
            unitId = unitIdTemp;
        }

        /// <summary>
        /// Returns only the name, so the name is what appears wherever a DeviceData is turned into
        /// text.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
