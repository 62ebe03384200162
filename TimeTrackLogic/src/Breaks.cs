/*
 * Wraps one break of a schedule: the constructor copies every value it gets into a new BreakDto,
 * which the settable BreakDto property exposes.
 */
using System;
using time.track.logic.Dtos;

namespace time.track.logic
{
    public class Breaks
    {
        public BreakDto BreakDto { get; set; }

        /// <summary>
        /// Duration and every hour and range bound are DateTime values. Nothing is checked or
        /// shifted here, so whatever date part the caller passes in is kept as it is.
        /// </summary>
        public Breaks(string idBreaks, DateTime duration, DateTime exitHour, DateTime entryHour,
                      DateTime entryHourRangeStart, DateTime entryHourRangeEnd,
                      DateTime exitHourRangeStart, DateTime exitHourRangeEnd,
                      bool countToRemoveLunchHour, bool processTimeAndMovs)
        {
            BreakDto = new BreakDto
            {
                IdBreaks = idBreaks,
                Duration = duration,
                ExitHour = exitHour,
                EntryHour = entryHour,
                EntryHourRangeStart = entryHourRangeStart,
                EntryHourRangeEnd = entryHourRangeEnd,
                ExitHourRangeStart = exitHourRangeStart,
                ExitHourRangeEnd = exitHourRangeEnd,
                CountToRemoveLunchHour = countToRemoveLunchHour,
                ProcessTimeAndMovs = processTimeAndMovs
            };
        }
    }
}
