using Models.Enum;

namespace Models
{
    /// <summary>
    /// The data of the management dashboard for a period tab, optionally narrowed to a date range.
    /// </summary>
    public class POPsManagementDasboardData
    {
        public SelectedPeriodTabEnum Period { get; set; }

        public DateTimePair DateTimeRange { get; set; }

        public POPsManagementDasboardData() { }

        public POPsManagementDasboardData(SelectedPeriodTabEnum period)
        {
            Period = period;
        }

        public POPsManagementDasboardData(SelectedPeriodTabEnum period, DateTimePair dateTimeRange) : this(period)
        {
            DateTimeRange = dateTimeRange;
        }
    }
}
