/*
 * Holds, as plain settable properties with no logic, everything one schedule carries for one day.
 * That covers the schedule row's own settings, the day's start and end, entry and exit hours with
 * their tolerance windows, fixed periods and breaks. It also holds flags for how the load went:
 * nothing found, failed, replaced by a change, or taken from a class scale.
 */
using System;
using System.Collections.Generic;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Values of one schedule for one day, wrapped by Schedules.
    /// </summary>
    public class SchedulesDto
    {
        public List<BreakDto> BreaksList { get; set; }
        public string IdSchedules { get; set; }
        public string Name { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// StartOfDay and EndOfDay bound the instants that belong to this day. The tests expect
        /// EndOfDay to be one second before the next span, for example 06:00 on one day to 05:59:59
        /// on the next.
        /// </summary>
        public DateTime StartOfDay { get; set; }
        public DateTime EndOfDay { get; set; }
        /// <summary>
        /// Durations are held as DateTime values. For class slots of 2 h and 1.5 h, the tests
        /// expect ExpectedWorkHours to be the day plus 3.5 hours.
        /// </summary>
        public DateTime ExpectedWorkHours { get; set; }
        public TimeSpan TsExpectedWorkHours { get; set; }
        /// <summary>
        /// The tests compare EntryHour with a time-only value. The matching ...Date properties
        /// carry the full instant on the schedule's day, for example entry 22:00 on the day and
        /// exit 06:00 on the next for a night schedule.
        /// </summary>
        public DateTime EntryHour { get; set; }
        public DateTime EntryHourDate { get; set; }
        public DateTime ExitHour { get; set; }
        public DateTime ExitHourDate { get; set; }
        public DateTime StartEntryHour { get; set; }
        public DateTime StartEntryHourDate { get; set; }
        public DateTime StopEntryHour { get; set; }
        public DateTime StopEntryHourDate { get; set; }
        public DateTime StartExitHour { get; set; }
        public DateTime StartExitHourDate { get; set; }
        public DateTime StopExitHour { get; set; }
        public DateTime StopExitHourDate { get; set; }
        public bool Isento { get; set; }
        public bool WeekSchedule { get; set; }
        public string Color { get; set; }
        public string TextColor { get; set; }
        public string Abbreviation { get; set; }
        public bool IgnoreBreakHours { get; set; }
        public DateTime MinWeekWorkHours { get; set; }
        public DateTime HourToChangeDay { get; set; }
        public bool StartPreviousDay { get; set; }
        public string Code { get; set; }
        public DateTime IsentoBreakTime { get; set; }
        public TimeSpan TsIsentoBreakTime { get; set; }
        public bool Fixed1 { get; set; }
        public DateTime FixedStart1 { get; set; }
        public DateTime FixedStart1Date { get; set; }
        public DateTime FixedStop1 { get; set; }
        public DateTime FixedStop1Date { get; set; }
        public bool Fixed2 { get; set; }
        public DateTime FixedStart2 { get; set; }
        public DateTime FixedStart2Date { get; set; }
        public DateTime FixedStop2 { get; set; }
        public DateTime FixedStop2Date { get; set; }
        public DateTime NotDiscountBreakIfWorkLessThan { get; set; }
        public int NotDiscountBreakIfWorkLessThanMinutes { get; set; }
        public bool AvailableToAllDepartments { get; set; }
        public bool Enabled { get; set; }
        public bool WeeklyComplementaryBreak { get; set; }
        public bool WeeklyRequiredBreak { get; set; }
        public DateTime ToleranceWeekIsento { get; set; }
        public bool MonthIsento { get; set; }
        public DateTime MinMonthWorkHours { get; set; }
        public DateTime ToleranceMonthIsento { get; set; }
        public bool CountAsNightHours { get; set; }
        public bool IsEmpty { get; set; }
        public bool EmployeeHasSchedule { get; set; }
        public bool HasErrorOnLoad { get; set; }
        public bool ChangedSchedule { get; set; }
        public bool SchoolSchedule { get; set; }
        public string IdEmployees { get; set; }
    }
}
