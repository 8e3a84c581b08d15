namespace Model.SolarType
{
    /// <summary>
    /// 아날로그 레지스터 속성 '해석 방식' 선택
    /// </summary>
    public enum ParseType
    {
        /// <summary>
        /// unsigned int
        /// </summary>
        modbus_uint16 = 1,
        /// <summary>
        /// signed int
        /// </summary>
        modbus_int16,
        /// <summary>
        /// unsigned int 100
        /// </summary>
        modbus_uint32,
        /// <summary>
        /// signed int 100
        /// </summary>
        modbus_int32,
        /// <summary>
        /// unsigned int 1000
        /// </summary>
        modbus_uint32_swap,
        /// <summary>
        /// signed int 1000
        /// </summary>
        modbus_int32_swap,
        /// <summary>
        /// float
        /// </summary>
        modbus_ex_float = 101,
        /// <summary>
        /// double
        /// </summary>
        modbus_ex_double,
    }
}
