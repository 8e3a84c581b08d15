namespace Model.SolarType
{
    /// <summary>
    /// 中断类型：continuity 数据中断（失败持续一个存储周期后告警），suddenness 链路中断（第一次失败即告警）
    /// </summary>
    public enum InterruptType
    {
        continuity = 0,
        suddenness = 1,
    }
}
