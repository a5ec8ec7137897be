namespace Models.Enum
{
    public enum SelectedPeriodTabEnum
    {
        Today,
        Week,
        Month,
        Year,
        Custom
    }
}
