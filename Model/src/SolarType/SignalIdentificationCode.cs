namespace Model.SolarType
{
    /// <summary>
    /// Codes that tie configured signals to the standard inverter and environment readings.
    /// </summary>
    public class SignalIdentificationCode
    {
        /// <summary>
        /// 디지털 입력 전력
        /// DIGITAL (f08) 섹션에 정의해 주어야 한다.
        /// </summary>
        public const string INVERTOR_INPUT_POWER = "inputPower";
        /// <summary>
        /// 합계
        /// </summary>
        public const string INVERTOR_OUTPUT_POWER = "outputPower";
        /// <summary>
        /// R 상
        /// </summary>
        public const string INVERTOR_OUTPUT_POWER_R = "R-" + INVERTOR_OUTPUT_POWER;
        /// <summary>
        /// S 상
        /// </summary>
        public const string INVERTOR_OUTPUT_POWER_S = "S-" + INVERTOR_OUTPUT_POWER;
        /// <summary>
        /// T 상
        /// </summary>
        public const string INVERTOR_OUTPUT_POWER_T = "T-" + INVERTOR_OUTPUT_POWER;

        /// <summary>
        /// 디지털 일 발전량
        /// DIGITAL (f08) 섹션에 정의해 주어야 한다.
        /// </summary>
        public const string INVERTOR_DAY_ENERGY = "dailyEnergy";
        /// <summary>
        /// 디지털 총 발전량
        /// DIGITAL (f08) 섹션에 정의해 주어야 한다.
        /// </summary>
        public const string INVERTOR_TOTAL_ENERGY = "totalEnergy";

        /// <summary>
        /// 일사량
        /// </summary>
        public const string ENVIRONMENT_RADIATION = "radiation";
        /// <summary>
        /// 온도
        /// </summary>
        public const string ENVIRONMENT_TEMPRETURE = "tempreture";

    }
}
