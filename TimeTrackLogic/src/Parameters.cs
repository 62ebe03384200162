using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using time.track.logic.Dtos;

namespace time.track.logic
{
    /// <summary>
    /// Tables read by Logic.LoadParameters and kept in memory until the next load.
    /// </summary>
    public class AllAuxTab
    {
        // the stored parameters, one row (name, value) per member of ParametersDto
        public DataTable Parameters { get; set; }
        public DataTable Schedules { get; set; }
        public DataTable Breaks { get; set; }
    }

    public class Parameters
    {
        private readonly DbMethods _dbMethods;

        public ParametersDto ParametersDto { get; set; }
        public AllAuxTab AllAuxTab { get; set; }

        public Parameters(DbMethods dbMethods)
        {
            _dbMethods = dbMethods;
            ParametersDto = new ParametersDto();
            AllAuxTab = new AllAuxTab();
        }

        /// <summary>
        /// A copy that shares the cached tables but has its own dto, so editing the copy's values
        /// leaves this object as it was.
        /// </summary>
        public Parameters ShallowCopy()
        {
            var copy = (Parameters)MemberwiseClone();
            copy.ParametersDto = ParametersDto.ShallowCopy();
            return copy;
        }

        /// <summary>
        /// Stores every member of <paramref name="changed"/>'s dto under its name, replacing the
        /// stored value. <paramref name="current"/> is left as it was until the next
        /// Logic.LoadParameters.
        /// </summary>
        public void SaveParameters(Parameters current, Parameters changed)
        {
            var values = new Dictionary<string, string>();
            foreach (var property in typeof(ParametersDto).GetProperties())
            {
                var value = property.GetValue(changed.ParametersDto);
                values.Add(property.Name, value is DateTime date
                    ? date.ToString("o", CultureInfo.InvariantCulture)
                    : Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            _dbMethods.SaveParameters(values);
        }

        /// <summary>
        /// Reads every schedule and break into AllAuxTab, and the stored parameters into a new
        /// dto; a member with no stored value keeps its default. When the parameters cannot be
        /// read, the dto stays as it was.
        /// </summary>
        internal void Load()
        {
            AllAuxTab.Schedules = _dbMethods.GetAllSchedules();
            AllAuxTab.Breaks = _dbMethods.GetAllBreaks();
            AllAuxTab.Parameters = _dbMethods.GetParameters();
            if (AllAuxTab.Parameters == null) return;

            var dto = new ParametersDto();
            foreach (DataRow dr in AllAuxTab.Parameters.Rows)
            {
                var property = typeof(ParametersDto).GetProperty(dr["name"].ToString());
                if (property != null && dr["value"] != DBNull.Value)
                {
                    property.SetValue(dto, property.PropertyType == typeof(DateTime)
                        ? DateTime.Parse(dr["value"].ToString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                        : Convert.ChangeType(dr["value"], property.PropertyType, CultureInfo.InvariantCulture));
                }
            }
            ParametersDto = dto;
        }
    }
}
