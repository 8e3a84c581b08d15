/*
 * Describes a device model: its name, vendor, capacity, image and protocol, plus four
 * address-keyed maps of signal definitions, one per Modbus register or bit table, and the list of
 * Modbus messages. The constructor sets the extended flags to false and Version to an empty
 * string. It leaves the signal maps and messageList null.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    public class DeviceType
    {
        public string name;
        public string desc;
        public string fileName;
        public int deviceTypeId;
        public int protocolId;
        public bool enable;
        public int capacity;
        public string vendor;
        public string imageName;

        public Dictionary<UInt16, AnalogSignalType> signalInputRegisters;
        public Dictionary<UInt16, AnalogSignalType> signalHoldRegisters;
        public Dictionary<UInt16, DigitalSignalType> signalDiscreteInputs;
        public Dictionary<UInt16, DigitalSignalType> signalCoils;

        public List<ModbusMessage> messageList;

        // Extend
        public bool IsPowerSumByRST { get; set; }
        public bool Deprecated { get; set; }
        public string Version { get; set; }

        public DeviceType()
        {
            IsPowerSumByRST = false;
            Deprecated = false;
            Version = string.Empty;
        }

        /// <summary>
        /// 默认设备图片
        /// </summary>
        public const string DEFAULT_IMAGE = "device.png";
        public override string ToString()
        {
            return name;
        }
    }
}
