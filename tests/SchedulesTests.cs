/*
 * Database-backed tests of Schedules. Each test builds its own schedules, breaks and assignments
 * under new ids, then constructs Schedules by schedule id, by employee and day, by the instant of
 * a movement, or from a previous day. Together they fix which source wins for a day: a change
 * first, then the employee's own schedule, then a class scale. They also fix how neighbouring days
 * shift the day's start and end, and where breaks and their tolerance windows land for night
 * schedules.
 */
using System;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Xunit;
using static time.track.tests.Database;

namespace time.track.tests
{
    public class SchedulesTests
    {
        // a Tuesday
        private static readonly DateTime Day = new DateTime(2026, 3, 10);

        /// <summary>
        /// Two class slots on Tuesdays, 08:00-10:00 and 14:00-15:30, for the employee from the day before Day.
        /// </summary>
        private static void ClassScale(string idEmployee)
        {
            var first = NewId();
            var second = NewId();
            Execute("INSERT INTO schoolSchedules VALUES (@p0, '08:00', '10:00'), (@p1, '14:00', '15:30')", first, second);
            var scale = NewId();
            // The slot ids are listed second before first, so the expected 08:00 - 15:30 shows
            // that entry and exit follow time order, not list order.
            Execute("INSERT INTO schoolSchedulesScales (idSchoolSchedulesScales, name, tuesdaySchoolSchedules) VALUES (@p0, 'class', @p1)", scale, second + ", " + first);
            // A NULL end date leaves the assignment open, so it covers Day and every later day.
            Execute("INSERT INTO employeesSchoolSchedulesScales VALUES (@p0, @p1, @p2, NULL)", idEmployee, scale, Day.AddDays(-1));
        }

        [Fact]
        public void ScheduleById_FoundUnknownOrFailingQuery()
        {
            var logic = NewLogic();
            var id = Schedule("09:00", "18:00");

            var found = new Schedules(logic, id);
            Assert.True(found.EmployeeHasSchedule);
            Assert.False(found.IsEmpty);
            Assert.Equal(Time("09:00"), found.EntryHour);

            var unknown = new Schedules(logic, NewId());
            Assert.False(unknown.EmployeeHasSchedule);
            Assert.True(unknown.IsEmpty);
            Assert.False(unknown.HasErrorOnLoad);

            // With a database that does not exist every query returns null. The test expects that
            // to show as HasErrorOnLoad with an empty schedule text, whereas an unknown id only
            // gives IsEmpty.
            var failing = new Schedules(new Logic(ConnectionString.Replace("Database=timetrack", "Database=missing")), id);
            Assert.True(failing.HasErrorOnLoad);
            Assert.Equal("", failing.GetStartStopSchedule());
        }

        [Fact]
        public void GetStartStopSchedule_EntryAndExitOrFreeWithExpectedHours()
        {
            var logic = NewLogic();
            Assert.Equal("09:00 - 18:00", new Schedules(logic, Schedule("09:00", "18:00")).GetStartStopSchedule());
            // An exempt schedule is shown as the localized Free word followed by a time, here
            // 08:00, instead of its entry and exit.
            Assert.Equal(Resx.Free + " 08:00", new Schedules(logic, Schedule("00:00", "00:00", isento: true)).GetStartStopSchedule());
        }

        [Fact]
        public void EmployeeScheduleForADay_ChangeBeatsNormalBeatsClassSchedule()
        {
            var logic = NewLogic();
            var normal = Schedule("09:00", "18:00");
            var changed = Schedule("14:00", "22:00");
            var withChange = NewId();
            var withNormal = NewId();
            var withClass = NewId();
            // All three employees get the class scale, so only the one with no schedule row falls
            // back to it.
            foreach (var employee in new[] { withChange, withNormal, withClass }) ClassScale(employee);
            EmployeeSchedule(withChange, Day, normal);
            EmployeeSchedule(withNormal, Day, normal);
            Execute("INSERT INTO schedulesChanges VALUES (@p0, @p1, @p2)", withChange, Day, changed);

            var change = new Schedules(logic, withChange, Day);
            Assert.Equal(changed, change.IdSchedules);
            Assert.True(change.ChangedSchedule);

            var own = new Schedules(logic, withNormal, Day);
            Assert.Equal(normal, own.IdSchedules);
            Assert.False(own.ChangedSchedule);
            Assert.False(own.SchoolSchedule);

            // entry is the first slot's start, exit the last slot's end, hours the slots' sum
            var school = new Schedules(logic, withClass, Day);
            Assert.True(school.SchoolSchedule);
            Assert.Equal("08:00 - 15:30", school.GetStartStopSchedule());
            // Slots of 2 h and 1.5 h sum to 3.5 h.
            Assert.Equal(Day.AddHours(3.5), school.ExpectedWorkHours);

            var none = new Schedules(logic, NewId(), Day);
            Assert.False(none.EmployeeHasSchedule);
            Assert.Equal(Resx.WithoutSchedule, none.GetStartStopSchedule());
        }

        [Fact]
        public void EmployeeScheduleForADay_NeighbourDaysMoveStartAndEndOfDay()
        {
            var logic = NewLogic();
            // the day before runs from its 06:00 to 05:59:59 on Day, so Day starts at 06:00
            var employee = NewId();
            EmployeeSchedule(employee, Day.AddDays(-1), Schedule("07:00", "15:00", "06:00"));
            EmployeeSchedule(employee, Day, Schedule("09:00", "18:00"));
            var schedule = new Schedules(logic, employee, Day, true, false, false, false);
            Assert.Equal(Day.AddHours(6), schedule.StartOfDay);
            // Day's span runs 24 hours from its 06:00 start, less one second, which ends at
            // 05:59:59 the next day.
            Assert.Equal(Day.AddHours(30).AddSeconds(-1), schedule.EndOfDay);
            // The entry window asserted here runs from 08:30 to 09:15 around the 09:00 entry.
            Assert.Equal(Day.AddHours(8.5), schedule.StartEntryHourDate);
            Assert.Equal(Day.AddHours(9.25), schedule.StopEntryHourDate);

            // Day has no schedule and the day after starts at 22:00 on Day, so Day ends before it
            var free = NewId();
            EmployeeSchedule(free, Day.AddDays(1), Schedule("23:00", "07:00", "22:00", startPreviousDay: true));
            var withoutSchedule = new Schedules(logic, free, Day, true, false, false, false);
            // With no schedule of its own, Day starts at midnight.
            Assert.Equal(Day, withoutSchedule.StartOfDay);
            Assert.Equal(Day.AddHours(22).AddSeconds(-1), withoutSchedule.EndOfDay);
        }

        [Fact]
        public void MovementInstant_BelongsToTheNeighbourDayWhoseSpanHoldsIt()
        {
            var logic = NewLogic();
            var night = Schedule("22:00", "05:00", "06:00");
            var withOwnDay = NewId();
            var withoutOwnDay = NewId();
            EmployeeSchedule(withOwnDay, Day, Schedule("09:00", "18:00", "06:00"));
            EmployeeSchedule(withOwnDay, Day.AddDays(-1), night);
            EmployeeSchedule(withoutOwnDay, Day.AddDays(-1), night);

            foreach (var employee in new[] { withOwnDay, withoutOwnDay })
            {
                // The last argument set to true, as with the example's --movement flag, treats
                // 03:00 on Day as a movement instant and picks the day whose span holds it.
                var schedule = new Schedules(logic, employee, Day.AddHours(3), false, false, false, true);
                Assert.Equal(night, schedule.IdSchedules);
                Assert.Equal(Day.AddDays(-1), schedule.Date);
                // The previous day's span starts at 06:00 that day, so 03:00 on Day still falls
                // inside it, whether or not Day has a schedule of its own. Its 05:00 exit lands on
                // Day.
                Assert.Equal(Day.AddHours(-18), schedule.StartOfDay);
                Assert.Equal(Day.AddHours(5), schedule.ExitHourDate);
            }

            // every day's span starts at 22:00 the evening before, so 23:00 belongs to the day after
            var evening = Schedule("23:00", "07:00", "22:00", startPreviousDay: true);
            var withEveningDays = NewId();
            EmployeeSchedule(withEveningDays, Day, evening);
            EmployeeSchedule(withEveningDays, Day.AddDays(1), evening);
            var dayAfter = new Schedules(logic, withEveningDays, Day.AddHours(23), false, false, false, true);
            Assert.Equal(Day.AddDays(1), dayAfter.Date);
            // The day after's entry falls on Day's own calendar date, because that schedule starts
            // on the previous day.
            Assert.Equal(Day.AddHours(23), dayAfter.EntryHourDate);

            // no schedule of the employee's own: the class schedule of the movement's day
            var withClass = NewId();
            ClassScale(withClass);
            var school = new Schedules(logic, withClass, Day.AddHours(11), false, false, false, true);
            Assert.True(school.SchoolSchedule);
            Assert.Equal("08:00 - 15:30", school.GetStartStopSchedule());
            // the day's span and hours do not move with the movement's time
            Assert.Equal(Day, school.StartOfDay);
            Assert.Equal(Day.AddHours(8), school.EntryHourDate);
        }

        [Fact]
        public void ScheduleFromCachedTables_AfterTheDayBeforeWithCachedBreaks()
        {
            var employee = NewId();
            var id = Schedule("09:00", "18:00");
            Break(id, "13:00", "14:00");
            EmployeeSchedule(employee, Day.AddDays(-1), Schedule("07:00", "15:00", "06:00"));
            var logic = NewLogic();

            var dayBefore = new Schedules(logic, employee, Day.AddDays(-1), true, false, true, false);
            // The schedule id is passed in directly, and the previous day's Schedules supplies the
            // neighbouring span. The test expects this to count as a changed schedule and to start
            // Day at 06:00, where the previous day ends.
            var schedule = new Schedules(logic, employee, id, Day, dayBefore, true);
            Assert.True(schedule.ChangedSchedule);
            Assert.Equal(Day.AddHours(6), schedule.StartOfDay);
            Assert.Equal(Day.AddHours(9), schedule.EntryHourDate);
            var pause = Assert.Single(schedule.BreaksList);
            Assert.Equal(Day.AddHours(13), pause.ExitHour);
            Assert.Equal(Day.AddHours(14), pause.EntryHour);
        }

        [Fact]
        public void BreaksFromDatabase_PlacedOnTheScheduleDayWithToleranceWindows()
        {
            var logic = NewLogic();
            // a night schedule whose day starts at 20:00, so 02:00 falls on the next calendar date
            var id = Schedule("22:00", "06:00", "20:00");
            // The break runs from 02:00 to 02:30 with four tolerances. The asserts below show exit
            // may come 10 minutes early or 5 late (01:50 to 02:05), and entry 20 early or 15 late
            // (02:10 to 02:45).
            Break(id, "02:00", "02:30", "00:10", "00:05", "00:20", "00:15");
            var employee = NewId();
            EmployeeSchedule(employee, Day, id);

            var schedule = new Schedules(logic, employee, Day, true, true, true, false);
            var night = Day.AddDays(1);
            Assert.Equal(Day.AddHours(22), schedule.EntryHourDate);
            Assert.Equal(night.AddHours(6), schedule.ExitHourDate);
            var pause = Assert.Single(schedule.BreaksList);
            Assert.Equal(Time("00:30"), pause.Duration);
            Assert.Equal(night.AddHours(2), pause.ExitHour);
            Assert.Equal(night.AddMinutes(110), pause.ExitHourRangeStart);
            Assert.Equal(night.AddMinutes(125), pause.ExitHourRangeEnd);
            Assert.Equal(night.AddMinutes(150), pause.EntryHour);
            Assert.Equal(night.AddMinutes(130), pause.EntryHourRangeStart);
            Assert.Equal(night.AddMinutes(165), pause.EntryHourRangeEnd);
        }

        [Fact]
        public void AddColumnsStartAndEndOfDay_FromHourToChangeDayAndStartPreviousDay()
        {
            var logic = NewLogic();
            var schedules = new Schedules(logic);

            // For this schedule, with a 22:00 change hour and a start on the previous day, the
            // span runs from 22:00 the evening before to 21:59:59 on Day.
            var previousDay = schedules.AddColumnsStartAndEndOfDay(logic.DbMethods.GetSchedule(Schedule("23:00", "07:00", "22:00", startPreviousDay: true)), Day);
            Assert.Equal(Day.AddHours(-2), previousDay.Rows[0]["startOfDay"]);
            Assert.Equal(Day.AddHours(22).AddSeconds(-1), previousDay.Rows[0]["endOfDay"]);

            var noSchedule = logic.DbMethods.GetSchedule(Schedule("07:00", "15:00", "06:00"));
            // With that id in the row, the 06:00 change hour is not applied, and the span falls
            // back to midnight to 23:59:59.
            noSchedule.Rows[0]["idSchedules"] = "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af";
            // The return value is ignored here because the method writes the two columns into the
            // row of the table it is given.
            schedules.AddColumnsStartAndEndOfDay(noSchedule, Day);
            Assert.Equal(Day, noSchedule.Rows[0]["startOfDay"]);
            Assert.Equal(Day.AddDays(1).AddSeconds(-1), noSchedule.Rows[0]["endOfDay"]);
        }
    }
}
