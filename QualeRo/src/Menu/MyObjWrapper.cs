/*
 * Holds Modbus message data. MyObjWrapper groups device data with function code 06 and 16
 * messages, and MyBatchResult collects succeeded and failed device names in lists that start
 * empty. ModbusF06Message renders as an aligned line in Chinese or English, depending on the
 * preferred language.
 */
using System.Collections.Generic;
using Model;

namespace QualeRo.Menu { 

    internal class MyObjWrapper {
        public List<DeviceData> ldd { get; set; }
        public List<ModbusF06Message> f6 { get; set; }
        public List<ModbusF16Message> f16 { get; set; }
    }

    internal class MyBatchResult {
        public List<string> successDevices = new List<string>();
        public List<string> failedDevices = new List<string>();
    }

    public class ModbusF06Message {
        public ushort address { get; set; }
        public ushort value { get; set; }
        public string name { get; private set; }

        public ModbusF06Message(string name) {
            this.name = name;
        }

        public override string ToString() {
            if (Preference.MyCulture.Lang == "zh-CN") {
                // Chinese output pads the name with padRightEx to 14 display columns, while
                // English pads it plainly to 15. {1,-3} and {2,-5} left-align the address and the
                // value.
                return string.Format("{0} | 功能码：06 | 地址：{1,-3} | 值：{2,-5}",
                padRightEx(name, 14, ' '),
                address,
                value);
            } else {
                return string.Format("{0} | FC：06 | Address：{1,-3} | Value：{2,-5}",
                name.PadRight(15),
                address,
                value);
            }
          
        }

        /// <summary>
        /// 对每个汉字根据gb2312进行校正，避免中文和英文高低不齐的问题
        /// </summary>
        private string padRightEx(string str, int totalByteCount, char c) {
            System.Text.Encoding coding = System.Text.Encoding.GetEncoding("gb2312");
            int dcount = 0;
            foreach(char ch in str.ToCharArray()) {
              if (coding.GetByteCount(ch.ToString()) == 2)
                    dcount++;
            }
            // Each character that gb2312 encodes in two bytes is counted as two columns, so the
            // pad width shrinks by one for each such character. A name of two such characters and
            // one letter gives PadRight(12), which adds nine spaces for 14 columns. Names already
            // at or over the width come back unchanged.
            return str.PadRight(totalByteCount - dcount, c);
        }
    }

    public class ModbusF16Message {
        public ushort address { get; set; }
        public ushort[] value { get; set; }
        public string name { get; private set; }

        public ModbusF16Message(string name) {
            this.name = name;
        }

        public override string ToString() {
            return name;
        }
    }
}
