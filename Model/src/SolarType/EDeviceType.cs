namespace Model.SolarType
{
    /// <summary>
    /// 장비 종류
    /// </summary>
    public enum EDeviceType
    {
        /// <summary>
        /// 인버터
        /// </summary>
        INVERTOR = 1,
        /// <summary>
        /// 미터
        /// </summary>
        METER = 2,
        /// <summary>
        /// 인버터-미터
        /// </summary>
        METER_INVERTOR = 3,
        /// <summary>
        /// 환경
        /// </summary>
        ENVIRONMENT = 4,
        /// <summary>
        /// 분전함
        /// </summary>
        BUSBOX = 5,
    };
}
