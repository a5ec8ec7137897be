using System;

namespace Models
{
    /// <summary>
    /// A start and an end time.
    /// </summary>
    public class DateTimePair
    {
        public DateTime Start { get; set; }

        public DateTime End { get; set; }
    }
}
