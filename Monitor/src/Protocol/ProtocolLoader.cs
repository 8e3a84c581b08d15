/*
 * Builds a DeviceType from one protocol XML document. Root attributes give identity and flags. The
 * optional function04, function03, function02 and function01 sections fill the input-register,
 * holding-register, discrete-input and coil signal maps, keyed by address. Finally the signals are
 * grouped into read requests: analog signals are sorted and merged into runs of up to 64
 * registers, digital ones into runs of consecutive addresses. A missing required attribute or an
 * unparsable number throws out of load.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model;
using Model.SolarType;

namespace Monitor.Protocol
{
    internal sealed class ProtocolLoader
    {
        /// <summary>
        /// 装载构造设备数据类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        internal static DeviceType load(XmlDocument doc, string fileName)
        {
            DeviceType deviceType = new DeviceType();
            // The root element is the device type element, whatever comments or processing
            // instructions stand after it.
            XmlNode node = doc.DocumentElement;

            //解析类型描述
            deviceType.name = node.Attributes["name"].Value;
            deviceType.desc = node.Attributes["desc"] == null ? string.Empty : node.Attributes["desc"].Value;
            // enabled turns a type off only when its text is exactly "false"; any other value, or
            // no attribute, keeps it enabled.
            deviceType.enable = node.Attributes["enabled"] == null ? true : node.Attributes["enabled"].Value != "false";
            deviceType.deviceTypeId = int.Parse(node.Attributes["deviceTypeId"].Value);
            deviceType.protocolId = int.Parse(node.Attributes["protocolId"].Value);
            deviceType.capacity = node.Attributes["capacity"] == null ? 0 : int.Parse(node.Attributes["capacity"].Value);
            // True whenever the attribute exists, whatever its value, even "false".
            deviceType.IsPowerSumByRST = node.Attributes["IsPowerSumByRST"] == null ? false : true;
            deviceType.vendor = node.Attributes["vendor"] == null ? string.Empty : node.Attributes["vendor"].Value;
            deviceType.fileName = fileName;
            // Replaces the last four characters with .jpg, e.g. inverter.xml gives inverter.jpg.
            deviceType.imageName = string.Format(@"{0}.jpg", fileName.Remove(fileName.Length - 4));

            // Unlike enabled, deprecated accepts "true" or "false" in any case, with spaces
            // trimmed; anything else falls back to false.
            deviceType.Deprecated = getXmlAttributeValue(node.Attributes["deprecated"], false);
            deviceType.Version = getXmlAttributeValue(node.Attributes["version"], string.Empty);

            //解析类型中的各个寄存器
            XmlNode deviceNode = null;
            // Each section is the first child with that name. A missing section leaves its map
            // null, which initModbusMessages checks.
            deviceNode = node.SelectSingleNode("function04");
            if (deviceNode != null)
            {
                deviceType.signalInputRegisters = new Dictionary<ushort, AnalogSignalType>();
                initAnalogType(deviceType.signalInputRegisters, deviceType, MODBUS.FUNC_CODE_READ_INPUT_REGISTERS, deviceNode);

            }

            deviceNode = node.SelectSingleNode("function03");
            if (deviceNode != null)
            {
                deviceType.signalHoldRegisters = new Dictionary<ushort, AnalogSignalType>();
                initAnalogType(deviceType.signalHoldRegisters, deviceType, MODBUS.FUNC_CODE_READ_HOLDING_REGISTERS, deviceNode);
            }

            deviceNode = node.SelectSingleNode("function02");
            if (deviceNode != null)
            {
                deviceType.signalDiscreteInputs = new Dictionary<ushort, DigitalSignalType>();
                initDigitalType(deviceType.signalDiscreteInputs, deviceType, MODBUS.FUNC_CODE_READ_DISCRETE_INPUTS, deviceNode);
            }

            deviceNode = node.SelectSingleNode("function01");
            if (deviceNode != null)
            {
                deviceType.signalCoils = new Dictionary<ushort, DigitalSignalType>();
                initDigitalType(deviceType.signalCoils, deviceType, MODBUS.FUNC_CODE_READ_COILS, deviceNode);
            }

            //生成相应的Message，分配给不同的COM/IP端口
            initModbusMessages(deviceType);

            return deviceType;
        }
        /// <summary>
        /// 初始化模拟量
        /// </summary>
        /// <param name="signals"></param>
        /// <param name="deviceType"></param>
        /// <param name="functionCode"></param>
        /// <param name="node"></param>
        private static void initAnalogType(Dictionary<ushort, AnalogSignalType> signals, DeviceType deviceType, int functionCode, XmlNode node)
        {
            foreach (XmlNode subNode in node.ChildNodes)
            {
                // Comments and other non-element nodes among the registers carry no signal.
                if (subNode.NodeType != XmlNodeType.Element)
                    continue;

                AnalogSignalType signal = new AnalogSignalType(functionCode);
                signal.address = ushort.Parse(subNode.Attributes["address"].Value);
                signal.name = subNode.InnerText;
                // unit falls back to the literal text "no".
                signal.unit = subNode.Attributes["unit"] == null ? "no" : subNode.Attributes["unit"].Value;
                signal.factor = subNode.Attributes["factor"] == null ? 1 : int.Parse(subNode.Attributes["factor"].Value);
                signal.FactorMult = subNode.Attributes["factorMult"] == null ? 1 : int.Parse(subNode.Attributes["factorMult"].Value);
                // digit is derived from factor; see initDigit.
                initDigit(signal, signal.factor);

                // parse is required: a missing attribute throws here, and an unsupported name
                // throws in initParseType.
                initParseType(signal, subNode.Attributes["parse"].Value);

                // isRecord and isDisplay work inversely: the attribute being present, with any
                // value, turns the flag off. isEnum turns on when present.
                signal.isRecord = subNode.Attributes["isRecord"] == null ? true : false;
                signal.isEnum = subNode.Attributes["isEnum"] == null ? false : true;
                signal.isDisplay = subNode.Attributes["isDisplay"] == null ? true : false;
                signal.signalCode = subNode.Attributes["signalCode"] == null ? string.Empty : subNode.Attributes["signalCode"].Value;
                signal.unitFactor = subNode.Attributes["unitFactor"] == null ? 1 : int.Parse(subNode.Attributes["unitFactor"].Value);

                if (signal.isEnum)
                {
                    signal.enumList = new Dictionary<int, string>();
                    // The list alternates number and label, e.g. "0,Off,1,On" gives {0: Off, 1:
                    // On}. An odd trailing item is ignored, and a repeated number throws.
                    string list = subNode.Attributes["list"].Value;
                    string[] enumValues = list.Split(',');
                    for (int i = 0; i < enumValues.Length / 2; i++)
                    {
                        int intValue = int.Parse(enumValues[2 * i]);
                        string enumValue = enumValues[2 * i + 1];
                        signal.enumList.Add(intValue, enumValue);
                    }
                }

                // A second signal at the same address in one section throws.
                signals.Add(signal.address, signal);
            }
        }

        /// <summary>
        /// 初始化接点型
        /// </summary>
        /// <param name="signals"></param>
        /// <param name="deviceType"></param>
        /// <param name="functionCode"></param>
        /// <param name="node"></param>
        private static void initDigitalType(Dictionary<ushort, DigitalSignalType> signals, DeviceType deviceType, int functionCode, XmlNode node)
        {
            foreach (XmlNode subNode in node.ChildNodes)
            {
                if (subNode.NodeType != XmlNodeType.Element)
                    continue;
                DigitalSignalType signal = new DigitalSignalType(functionCode);
                signal.address = ushort.Parse(subNode.Attributes["address"].Value);
                signal.name = subNode.InnerText;
                signal.isReserve = subNode.Attributes["isReserve"] == null ? false : true;
                // Reserved points need only address and text; labels, initial value and alerting
                // are fixed.
                if (signal.isReserve)
                {
                    signal.v0 = string.Empty;
                    signal.v1 = string.Empty;
                    signal.init = 0;
                    signal.isAlert = false;
                }
                else
                {
                    // Non-reserved points must have v0, v1 and init. parseAlertMessage shows v0
                    // for value "0" and v1 otherwise.
                    signal.v0 = subNode.Attributes["v0"].Value;
                    signal.v1 = subNode.Attributes["v1"].Value;
                    signal.init = int.Parse(subNode.Attributes["init"].Value);
                    // Like isRecord, alerting is on unless the attribute is present.
                    signal.isAlert = subNode.Attributes["isAlert"] == null ? true : false;
                }

                signals.Add(signal.address, signal);
            }
        }

        /// <summary>
        /// 初始化解析类型，及信号字节长度
        /// </summary>
        /// <param name="signal"></param>
        /// <param name="parse"></param>
        private static void initParseType(AnalogSignalType signal, string parse)
        {
            // Maps the parse name to a decode kind and a byte length: 2 for 16-bit types, 4 for
            // 32-bit ones. Anything else, float and double included, throws.
            switch (parse)
            {
                case "uint16":
                    signal.parse = ParseType.modbus_uint16;
                    signal.length = 2;
                    break;
                case "int16":
                    signal.parse = ParseType.modbus_int16;
                    signal.length = 2;
                    break;
                case "uint32":
                    signal.parse = ParseType.modbus_uint32;
                    signal.length = 4;
                    break;
                case "int32":
                    signal.parse = ParseType.modbus_int32;
                    signal.length = 4;
                    break;
                case "uint32swap":
                    signal.parse = ParseType.modbus_uint32_swap;
                    signal.length = 4;
                    break;
                case "float":
                    throw new Exception("暂不支持该解析类型：" + parse);
                case "double":
                    throw new Exception("暂不支持该解析类型：" + parse);
                default:
                    throw new Exception("暂不支持该解析类型：" + parse);
            }
        }
        /// <summary>
        /// Counts divisions by ten while factor is above one: 1 gives 0, 10 gives 1, 1000 gives 3.
        /// A non-power such as 50 gives 2, and 0 or a negative factor gives 0.
        /// </summary>
        private static void initDigit(AnalogSignalType signal, int factor)
        {
            int digit = 0;
            while (factor > 1)
            {
                factor /= 10;
                digit++;
            }
            signal.digit = digit;
        }

        /// <summary>
        /// 初始化发送报文
        /// </summary>
        /// <param name="deviceType"></param>
        private static void initModbusMessages(DeviceType deviceType)
        {
            // Messages are appended in a fixed order: input registers, holding registers, discrete
            // inputs, then coils.
            deviceType.messageList = new List<ModbusMessage>();
            List<AnalogSignalType> analogSignalList;

            if (deviceType.signalInputRegisters != null)
            {
                analogSignalList = new List<AnalogSignalType>(deviceType.signalInputRegisters.Values);
                initAnalogMessage(MODBUS.FUNC_CODE_READ_INPUT_REGISTERS, analogSignalList, deviceType.messageList);
            }

            if (deviceType.signalHoldRegisters != null)
            {
                analogSignalList = new List<AnalogSignalType>(deviceType.signalHoldRegisters.Values);
                initAnalogMessage(MODBUS.FUNC_CODE_READ_HOLDING_REGISTERS, analogSignalList, deviceType.messageList);
            }

            List<DigitalSignalType> digitalSignalList;

            if (deviceType.signalDiscreteInputs != null)
            {
                digitalSignalList = new List<DigitalSignalType>(deviceType.signalDiscreteInputs.Values);
                initDigitalMessage(MODBUS.FUNC_CODE_READ_DISCRETE_INPUTS, digitalSignalList, deviceType.messageList);
            }

            if (deviceType.signalCoils != null)
            {
                digitalSignalList = new List<DigitalSignalType>(deviceType.signalCoils.Values);
                initDigitalMessage(MODBUS.FUNC_CODE_READ_COILS, digitalSignalList, deviceType.messageList);
            }
        }
        /// <summary>
        /// Walks the sorted signals, growing the current request by each signal's width in 16-bit
        /// registers (length/2) while the signal starts no later than the request's end. Example: 0
        /// (uint16), 1 (uint32) and 10 (int16) give [start 0, count 3] and [start 10, count 1].
        /// </summary>
        private static void initAnalogMessage(int functionCode, List<AnalogSignalType> signals, List<ModbusMessage> messages)
        {
            signals.Sort(compareAnalog);
            ModbusMessage messageToSend = new ModbusMessage(functionCode);
            // An empty list throws here, which is what a function section with no signal elements
            // leads to.
            messageToSend.startAddress = signals[0].address;
            messageToSend.count = (ushort)(signals[0].length / 2);
            for (int i = 0; i < signals.Count; i++)
            {
                // A single signal yields one request, and the loop ends.
                if (i == signals.Count - 1 && i == 0)
                {
                    messages.Add(messageToSend);
                    break;
                }
                else if (i == 0)
                {
                    continue;
                }
                else if (messageToSend.startAddress + messageToSend.count < signals[i].address)
                {
                    // There is a gap: the next address lies past the request's end, e.g. a request
                    // at 0 with count 3 ends before 10, so the request is closed.
                    messages.Add(messageToSend);
                    messageToSend = new ModbusMessage(functionCode);
                    messageToSend.startAddress = signals[i].address;
                    messageToSend.count = (ushort)(signals[i].length / 2);
                }
                else//规定单次最大获取寄存器数量
                {
                    ushort temp = (ushort)(messageToSend.count + signals[i].length / 2);
                    // A request is capped at 64 registers; a signal that would push past the cap
                    // starts a new request at its own address.
                    if (temp > 64)
                    {
                        messages.Add(messageToSend);
                        messageToSend = new ModbusMessage(functionCode);
                        messageToSend.startAddress = signals[i].address;
                        messageToSend.count = (ushort)(signals[i].length / 2);
                    }
                    else
                    {
                        messageToSend.count = (ushort)(messageToSend.count + signals[i].length / 2);
                    }
                }

                // The final request is flushed here, since no later gap will close it.
                if (i == signals.Count - 1)
                {
                    messages.Add(messageToSend);
                    break;
                }
            }
        }

        /// <summary>
        /// Builds one-bit-per-address requests, extending the current one only when the next
        /// address equals its end. Any gap opens a new request, and there is no size cap. Example:
        /// addresses 0, 1, 2, 5 give [start 0, count 3] and [start 5, count 1].
        /// </summary>
        private static void initDigitalMessage(int functionCode, List<DigitalSignalType> signals, List<ModbusMessage> messages)
        {
            signals.Sort(compareDigital);
            ModbusMessage messageToSend = new ModbusMessage(functionCode);
            messageToSend.startAddress = signals[0].address;
            messageToSend.count = 1;
            for (int i = 0; i < signals.Count; i++)
            {
                if (i == 0 && i == signals.Count - 1)
                {
                    messages.Add(messageToSend);
                    break;
                }
                else if (i == signals.Count - 1)
                {

                    // The last signal is handled in this branch, so the final request is always
                    // added, either extended or as its own one-bit request.
                    if (messageToSend.startAddress + messageToSend.count == signals[i].address)
                    {
                        messageToSend.count++;
                        messages.Add(messageToSend);
                    }
                    else
                    {
                        messages.Add(messageToSend);
                        messageToSend = new ModbusMessage(functionCode);
                        messageToSend.startAddress = signals[i].address;
                        messageToSend.count = 1;
                        messages.Add(messageToSend);
                    }
                    break;
                }
                else if (i == 0)
                {
                    continue;
                }

                if (messageToSend.startAddress + messageToSend.count == signals[i].address)
                {
                    messageToSend.count++;
                }
                else
                {
                    messages.Add(messageToSend);
                    messageToSend = new ModbusMessage(functionCode);
                    messageToSend.startAddress = signals[i].address;
                    messageToSend.count = 1;
                }
            }
        }

        private static int compareAnalog(AnalogSignalType x, AnalogSignalType y)
        {
            // Ascending address order for List.Sort.
            return x.address.CompareTo(y.address);
        }

        private static int compareDigital(DigitalSignalType x, DigitalSignalType y)
        {
            return x.address.CompareTo(y.address);
        }

        #region Xml attribute get value

        private static bool getXmlAttributeValue(XmlAttribute attr, bool defaultValue)
        {
            if (attr == null)
                return defaultValue;
            var value = attr.Value;
            if (string.IsNullOrEmpty(value))
                return defaultValue;
            value = value.ToLower().Trim();
            if (value == "true")
                return true;
            if (value == "false")
                return false;
            return defaultValue;
        }

        /// <summary>
        /// Unlike the bool overload, an empty value is returned as it is, not replaced by the
        /// default.
        /// </summary>
        private static string getXmlAttributeValue(XmlAttribute attr, string defaultValue)
        {
            if (attr == null)
                return defaultValue;
            return attr.Value;
        }

        #endregion
    }
}
