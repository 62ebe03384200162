/*
 * Reads and writes the time-tracking tables through Npgsql, opening a fresh connection for each
 * call. Every read goes through GetDataTable, which binds the named parameters and fills a new
 * DataTable. On any exception it logs the SQL with the error through Shared.Log and returns null,
 * so callers must check for null before touching rows. Writes run their statements through Execute
 * on a connection they open themselves and catch nothing, so a failure reaches the caller. No
 * query here reads UseCloud or AccountID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace time.track.logic
{
    /// <summary>
    /// Access to the time-tracking database (PostgreSQL, see schema.sql). Reads return a
    /// DataTable, or null when the query fails; the error is logged.
    /// </summary>
    public class DbMethods
    {
        /// <summary>
        /// Each method opens and disposes its own connection from this string, so no connection is
        /// shared between calls.
        /// </summary>
        private readonly string _connectionString;

        public bool UseCloud { get; private set; }
        public string AccountID { get; set; }

        public DbMethods(string connectionString)
        {
            _connectionString = connectionString;
        }

        public void SetSendToCloud(bool sendToCloud)
        {
            UseCloud = sendToCloud;
        }

        public DataTable GetSchedule(string idSchedules)
        {
            return GetDataTable("SELECT * FROM schedules WHERE idSchedules = @idSchedules",
                new NpgsqlParameter("idSchedules", idSchedules));
        }

        public DataTable GetAllSchedules()
        {
            return GetDataTable("SELECT * FROM schedules ORDER BY name");
        }

        /// <summary>
        /// The schedule the employee has on the calendar day of <paramref name="date"/>, with
        /// every column of schedules.
        /// </summary>
        public DataTable GetEmployeeScheduleFromDate(string idEmployee, DateTime date)
        {
            // Only the date part is compared, so any time of day matches that day's row. An
            // employee with no row gives an empty table, not null.
            return GetDataTable("SELECT s.* FROM employeesSchedules es JOIN schedules s ON s.idSchedules = es.idSchedules " +
                                "WHERE es.idEmployees = @idEmployees AND es.date = @date",
                new NpgsqlParameter("idEmployees", idEmployee), new NpgsqlParameter("date", date.Date));
        }

        public DataTable GetEmployeeScheduleChangeFromDate(string idEmployee, DateTime date)
        {
            return GetDataTable("SELECT * FROM schedulesChanges WHERE idEmployees = @idEmployees AND date = @date",
                new NpgsqlParameter("idEmployees", idEmployee), new NpgsqlParameter("date", date.Date));
        }

        /// <summary>
        /// The class-schedule scale the employee has on that day; the one that started last wins.
        /// </summary>
        public DataTable GetSchoolSchedulesScalesByEmployeeAndDate(string idEmployee, DateTime date)
        {
            // Every scale whose range covers the day is returned, newest start first, and a null
            // endDate counts as open-ended. A caller wanting the one that applies takes the first
            // row.
            return GetDataTable("SELECT s.* FROM employeesSchoolSchedulesScales e " +
                                "JOIN schoolSchedulesScales s ON s.idSchoolSchedulesScales = e.idSchoolSchedulesScales " +
                                "WHERE e.idEmployees = @idEmployees AND e.startDate <= @date AND (e.endDate IS NULL OR e.endDate >= @date) " +
                                "ORDER BY e.startDate DESC",
                new NpgsqlParameter("idEmployees", idEmployee), new NpgsqlParameter("date", date.Date));
        }

        public DataTable GetAllSchoolSchedules()
        {
            return GetDataTable("SELECT * FROM schoolSchedules");
        }

        public DataTable getSchedulesBreaks(string idSchedules)
        {
            // Sorted by exitHour, so a schedule's breaks come out in the order they begin.
            return GetDataTable("SELECT * FROM breaks WHERE idSchedules = @idSchedules ORDER BY exitHour",
                new NpgsqlParameter("idSchedules", idSchedules));
        }

        public DataTable GetAllBreaks()
        {
            return GetDataTable("SELECT * FROM breaks ORDER BY exitHour");
        }

        public DataTable GetParameters()
        {
            return GetDataTable("SELECT name, value FROM parameters");
        }

        /// <summary>
        /// Stores each value under its name in one transaction, replacing what was stored.
        /// </summary>
        public void SaveParameters(IDictionary<string, string> values)
        {
            using (var connection = new NpgsqlConnection(_connectionString))
            {
                connection.Open();
                // All upserts share this connection and transaction. Commit is reached only after
                // every statement has run, so an exception part-way leaves the transaction
                // uncommitted.
                using (var transaction = connection.BeginTransaction())
                {
                    foreach (var value in values)
                    {
                        // A null value is sent as DBNull, so the column is set to NULL. Saving a
                        // name that already exists overwrites its value and does not add a row.
                        Execute(connection, "INSERT INTO parameters (name, value) VALUES (@name, @value) " +
                                            "ON CONFLICT (name) DO UPDATE SET value = EXCLUDED.value",
                            new NpgsqlParameter("name", value.Key), new NpgsqlParameter("value", (object)value.Value ?? DBNull.Value));
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Stores the picture under that id and file name, replacing one stored before.
        /// </summary>
        public void saveEmployeeProfilePicture(byte[] picture, string fileName, string idEmployees)
        {
            using (var connection = new NpgsqlConnection(_connectionString))
            {
                connection.Open();
                // The conflict target is the pair of id and file name. A second save under both
                // keeps one row holding the new bytes, while a different file name adds a row.
                Execute(connection, "INSERT INTO pictures (idEmployees, fileName, picture) VALUES (@idEmployees, @fileName, @picture) " +
                                    "ON CONFLICT (idEmployees, fileName) DO UPDATE SET picture = EXCLUDED.picture",
                    new NpgsqlParameter("idEmployees", idEmployees), new NpgsqlParameter("fileName", fileName), new NpgsqlParameter("picture", picture));
            }
        }

        /// <summary>
        /// Uses the caller's already open connection and disposes only the command; the caller owns
        /// the connection and any transaction.
        /// </summary>
        private static void Execute(NpgsqlConnection connection, string sql, params NpgsqlParameter[] parameters)
        {
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fill opens and closes the connection itself. Any failure, from connecting to a bad
        /// query, ends in the catch, so a missing database gives null while a query that finds
        /// nothing gives an empty table.
        /// </summary>
        private DataTable GetDataTable(string sql, params NpgsqlParameter[] parameters)
        {
            try
            {
                using (var connection = new NpgsqlConnection(_connectionString))
                using (var adapter = new NpgsqlDataAdapter(sql, connection))
                {
                    adapter.SelectCommand.Parameters.AddRange(parameters);
                    var dt = new DataTable();
                    adapter.Fill(dt);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(sql, ex);
                return null;
            }
        }
    }
}
