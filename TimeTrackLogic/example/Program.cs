/*
 * Command-line example: it loads the parameters, then builds the employee's schedule for the given
 * day, or with --movement for the day whose span holds the given instant. It then loads that
 * schedule's breaks and prints the schedule text, the day's start and end, and each break's hours
 * and length.
 */
using System;
using System.Globalization;
using time.track.logic;

namespace time.track.example
{
    /// <summary>
    /// Prints an employee's schedule for a day, or with --movement for the instant of a movement:
    /// Example.exe "connection string" idEmployee 2026-03-10 [--movement] (the instant as 2026-03-10T03:00).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Fewer than three arguments prints the usage and exits with 1. A fourth argument
            // other than --movement is ignored.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example.exe \"connection string\" idEmployee date [--movement]");
                return 1;
            }
            var logic = new Logic(args[0]);
            logic.LoadParameters("");
            var date = DateTime.Parse(args[2], CultureInfo.InvariantCulture);
            var isMovement = args.Length > 3 && args[3] == "--movement";

            var schedule = new Schedules(logic, args[1], date, true, false, false, isMovement);
            // Breaks are loaded only after construction, because the span they are read for comes
            // from the built schedule's StartOfDay and EndOfDay.
            schedule.LoadScheduleBreaks(schedule.StartOfDay, schedule.EndOfDay);

            Console.WriteLine("Schedule:   " + schedule.GetStartStopSchedule());
            Console.WriteLine("StartOfDay: " + schedule.StartOfDay.ToString("yyyy-MM-dd HH:mm:ss"));
            Console.WriteLine("EndOfDay:   " + schedule.EndOfDay.ToString("yyyy-MM-dd HH:mm:ss"));
            foreach (var pause in schedule.BreaksList)
            {
                Console.WriteLine("Break:      " + pause.ExitHour.ToString("yyyy-MM-dd HH:mm") + " - " + pause.EntryHour.ToString("HH:mm") +
                                  " (" + pause.Duration.ToString("HH:mm") + ")");
            }
            return 0;
        }
    }
}
