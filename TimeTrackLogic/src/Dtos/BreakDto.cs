using System;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// One break of a schedule, with its hours placed on the schedule's day.
    /// </summary>
    public class BreakDto
    {
        public string IdBreaks { get; set; }
        public DateTime Duration { get; set; }
        public DateTime ExitHour { get; set; }
        public DateTime EntryHour { get; set; }
        public DateTime EntryHourRangeStart { get; set; }
        public DateTime EntryHourRangeEnd { get; set; }
        public DateTime ExitHourRangeStart { get; set; }
        public DateTime ExitHourRangeEnd { get; set; }
        public bool CountToRemoveLunchHour { get; set; }
        public bool ProcessTimeAndMovs { get; set; }
    }
}
