namespace TKD_OP
{
    /// <summary>
    /// Indexes of a monitor's GameInfos: type, category, division and phase.
    /// </summary>
    public enum GIType
    {
        GT = 0,
        GC = 1,
        GV = 2,
        GP = 3
    }
}
