namespace Models.Enum
{
    /// <summary>
    /// The period tab of the dashboard; no member of it is used here.
    /// </summary>
    public enum SelectedPeriodTabEnum
    {
    }
}
