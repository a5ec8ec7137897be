namespace Models.Enum
{
    /// <summary>
    /// How a table is charged: by the hour, or once per completed use.
    /// </summary>
    public enum TableChargeType
    {
        Hourly,
        PerCompletion
    }
}
