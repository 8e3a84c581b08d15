namespace Model
{
    /// <summary>
    /// Modbus 读功能码
    /// </summary>
    public static class MODBUS
    {
        /// <summary>
        /// These values are fixed by the Modbus protocol and must not change.
        /// </summary>
        public const int FUNC_CODE_READ_COILS = 1;
        public const int FUNC_CODE_READ_DISCRETE_INPUTS = 2;
        public const int FUNC_CODE_READ_HOLDING_REGISTERS = 3;
        public const int FUNC_CODE_READ_INPUT_REGISTERS = 4;
    }
}
