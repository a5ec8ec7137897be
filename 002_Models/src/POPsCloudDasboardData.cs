/*
 * Adds no members of its own to the management dashboard data type, and each constructor passes
 * its period and date range straight to the matching base constructor.
 */
using Models.Enum;

namespace Models
{
    public class POPsCloudDasboardData : POPsManagementDasboardData
    {
        public POPsCloudDasboardData() : base() { }

        public POPsCloudDasboardData(SelectedPeriodTabEnum period) : base(period) { }

        public POPsCloudDasboardData(SelectedPeriodTabEnum period, DateTimePair dateTimeRange) : base(period, dateTimeRange) { }
    }
}
