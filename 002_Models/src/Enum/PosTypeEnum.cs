namespace Models.Enum
{
    /// <summary>
    /// The station type a licence is for; the kitchen display registers as Kitchen (3).
    /// </summary>
    public enum PosTypeEnum
    {
        POS = 0,
        Click = 1,
        GateWay = 2,
        Kitchen = 3,
        Queue = 4,
        CallCenter = 5
    }
}
