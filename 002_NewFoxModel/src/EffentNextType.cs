namespace NewFoxModel
{
    /// <summary>
    /// 后续处理
    /// </summary>
    public enum EffentNextType
    {
        /// <summary>
        /// Numbers are set explicitly so stored values keep their meaning if members move.
        /// </summary>
        None = 0,
        WhenHaveContine = 1,
        WhenNoHaveContine = 2,
        ExcuteEffectRows = 3,
        SolicitationEvent = 4
    }

} // end of namespace NewFoxModel
