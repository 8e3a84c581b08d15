/*
 * Holds the settings of one analog register signal, such as its address, parse method, scaling
 * factor and multiplier, decimal digits, unit and optional enum labels. The function code is fixed
 * when the object is built, and ToString returns the signal's name.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    public class AnalogSignalType
    {
        public const string PREFIX_COLUMN_NAME_F04 = "sid_04_";
        public const string PREFIX_COLUMN_NAME_F03 = "sid_03_";
        public const string UNIT_NO = "no";

        public bool isRecord;
        public bool isDisplay;
        public ushort address;
        public string name;
        public string unit;
        // 해석 방식
        public Model.SolarType.ParseType parse;
        // 지수
        public int factor;
        // 지수 곱 (x10, x0.1, ..) 주의
        private int _factorMult = 1, _functionCode;
        // 길이(Boolean => bit 개수, C/C++ 참조)
        public int length;
        // 소수점 자리 이하
        public int digit;
        // Enum
        public bool isEnum;
        /// <summary>
        /// Stays null until something assigns it, because the constructor does not create it, so
        /// check it before lookup even when isEnum is true.
        /// </summary>
        public Dictionary<int, string> enumList;
        // 신호 식별 코드
        public string signalCode;
        // 단위 참조
        public int unitFactor;

        public int FactorMult
        {
            get { return _factorMult; }
            set { _factorMult = value; }
        }
        public int FunctionCode
        {
            get { return _functionCode; }
            // Private setter, so the function code can only come from the constructor argument.
            private set { _functionCode = value; }
        }

        /// <summary>
		/// .ctor
		/// </summary>
		public AnalogSignalType(int functionCode)
        {
            FactorMult = 1;
            FunctionCode = functionCode;
        }

        public override string ToString()
        {
            // Returns null if name was never assigned.
            return name;
        }

    }
}
