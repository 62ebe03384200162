using System;
using Npgsql;
using time.track.logic;
using Xunit;

// The tests share the database's parameters and the served site, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace time.track.tests
{
    /// <summary>
    /// The project's database (scripts/database.sh), and rows the tests put into it.
    /// </summary>
    public static class Database
    {
        public const string ConnectionString = "Host=localhost;Database=timetrack;Username=timetrack;Password=timetrack";

        public static Logic NewLogic()
        {
            var logic = new Logic(ConnectionString);
            logic.LoadParameters("");
            return logic;
        }

        /// <summary>
        /// Runs the statement with the values as @p0, @p1...; the first column of its first row.
        /// </summary>
        public static object Execute(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (var i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// A time of day as the database keeps it: "09:30" is 1900-01-01 09:30.
        /// </summary>
        public static DateTime Time(string time)
        {
            return new DateTime(1900, 1, 1).Add(TimeSpan.Parse(time));
        }

        /// <summary>
        /// A schedule with 08:00 of work, entry tolerances 00:30 before and 00:15 after; its id.
        /// </summary>
        public static string Schedule(string entry, string exit, string hourToChangeDay = "00:00", bool startPreviousDay = false, bool isento = false)
        {
            var id = NewId();
            Execute("INSERT INTO schedules (idSchedules, name, minWorkHours, entryHour, exitHour, startEntryHour, stopEntryHour, hourToChangeDay, startPreviousDay, isento) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                id, "S" + entry + exit, Time("08:00"), Time(entry), Time(exit), Time("00:30"), Time("00:15"), Time(hourToChangeDay), startPreviousDay, isento);
            return id;
        }

        public static void EmployeeSchedule(string idEmployee, DateTime date, string idSchedules)
        {
            Execute("INSERT INTO employeesSchedules (idEmployees, date, idSchedules) VALUES (@p0, @p1, @p2)", idEmployee, date, idSchedules);
        }

        /// <summary>
        /// A break from exit to entry; tolerances of the exit, then of the entry, before and after.
        /// </summary>
        public static void Break(string idSchedules, string exit, string entry, string exitBefore = "00:00", string exitAfter = "00:00", string entryBefore = "00:00", string entryAfter = "00:00")
        {
            Execute("INSERT INTO breaks (idBreaks, idSchedules, duration, exitHour, entryHour, startEntryHour, stopEntryHour, startExitHour, stopExitHour) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                NewId(), idSchedules, Time("00:00").Add(Time(entry) - Time(exit)), Time(exit), Time(entry), Time(exitBefore), Time(exitAfter), Time(entryBefore), Time(entryAfter));
        }
    }
}
