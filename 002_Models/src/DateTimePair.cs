namespace Models
{
    /// <summary>
    /// A start and an end time (the date range of a dashboard period); no member of it is used here.
    /// </summary>
    public class DateTimePair
    {
    }
}
