using System;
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
            return GetDataTable("SELECT * FROM breaks WHERE idSchedules = @idSchedules ORDER BY exitHour",
                new NpgsqlParameter("idSchedules", idSchedules));
        }

        public DataTable GetAllBreaks()
        {
            return GetDataTable("SELECT * FROM breaks ORDER BY exitHour");
        }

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
