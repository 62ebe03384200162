/*
 * Resolves which work schedule applies to an employee on a given day and turns it into concrete
 * instants: the start and end of the working day, the entry and exit windows, fixed breaks and the
 * list of break rules. The schedule row can come from a schedule change record, the employee's
 * regular schedule, a cached auxiliary table, or a one-row table assembled from school schedule
 * scales. Every value lives in one shared SchedulesDto. Constructors fill it in a fixed order:
 * InitialiseClassVariables resets it, BindClassVariables copies the row, BindDate places the hours
 * on the calendar, and LoadScheduleBreaks builds breaks from the StartOfDay/EndOfDay that BindDate
 * produced. BindDate may build the previous or next day's Schedules, which in turn bind their own
 * dates with both neighbour lookups switched off, so the nesting stops after one level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using log4net;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Resx = time.track.logic.Resources.Localization.Resx;

namespace time.track.logic
{


    /// <summary>
    /// Holds no values of its own. Every public property reads and writes SchedulesDto, so
    /// SchedulesDto must be assigned before any property is touched; each constructor does this
    /// first.
    /// </summary>
    public class Schedules
    {
        /// <summary>
        /// Source of DbMethods (database queries) and Parameters.AllAuxTab (cached tables), used by
        /// every lookup below and passed on to the neighbour-day Schedules built in BindDate.
        /// </summary>
        private readonly Logic _logic;
        #region "propriedades"
        /// <summary>
        /// Backing store for every wrapper property. Assigning a new instance swaps all values at
        /// once, and assigning null makes every wrapper throw NullReferenceException.
        /// </summary>
        public SchedulesDto SchedulesDto { get; set; }

        /// <summary>
        /// Rebuilt from scratch by each LoadScheduleBreaks call, so it never keeps breaks from an
        /// earlier schedule.
        /// </summary>
        public List<BreakDto> BreaksList
        {
            get { return SchedulesDto.BreaksList; }
            set { SchedulesDto.BreaksList = value; }
        }


        /// <summary>
        /// Assigned only when LoadScheduleBreaks reads from the database. It stays at the empty
        /// table set by InitialiseClassVariables, or null after the logic-only constructor.
        /// </summary>
        public DataTable DtBreaks { get; set; }
        /// <summary>
        /// The row most recently passed to BindClassVariables. For school schedules this is the row
        /// built in LoadSchoolSchedule.
        /// </summary>
        public DataRow DrSchedule { get; set; }


        #region "propriedades do dataRow schedule"


        public string IdSchedules
        {
            get { return SchedulesDto.IdSchedules; }
            set { SchedulesDto.IdSchedules = value; }
        }
        public string Name
        {
            get { return SchedulesDto.Name; }
            set { SchedulesDto.Name = value; }
        }

        /// <summary>
        /// Calendar day the schedule belongs to. BindDate adds HourToChangeDay to it to get
        /// StartOfDay, and GetScheduleFromMovementDate may move it to a neighbouring day.
        /// </summary>
        public DateTime Date
        {
            get { return SchedulesDto.Date; }
            set { SchedulesDto.Date = value; }
        }

        /// <summary>
        /// First instant of the working day, set by BindDate. It falls on the previous calendar day
        /// when StartPreviousDay is set, and can be pushed later so it does not overlap the day
        /// before.
        /// </summary>
        public DateTime StartOfDay
        {
            get { return SchedulesDto.StartOfDay; }
            set { SchedulesDto.StartOfDay = value; }
        }
        /// <summary>
        /// Normally StartOfDay plus 23:59:59, which makes it an inclusive bound for &lt;=
        /// comparisons. BindDate can pull it back to one second before the next day's StartOfDay.
        /// </summary>
        public DateTime EndOfDay
        {
            get { return SchedulesDto.EndOfDay; }
            set { SchedulesDto.EndOfDay = value; }
        }
        /// <summary>
        /// A duration stored as the time of day of a DateTime. TsExpectedWorkHours is the same time
        /// as a TimeSpan; BindClassVariables sets both together, but setting one through its
        /// property does not update the other.
        /// </summary>
        public DateTime ExpectedWorkHours
        {
            get { return SchedulesDto.ExpectedWorkHours; }
            set { SchedulesDto.ExpectedWorkHours = value; }
        }

        public TimeSpan TsExpectedWorkHours
        {
            get { return SchedulesDto.TsExpectedWorkHours; }
            set { SchedulesDto.TsExpectedWorkHours = value; }
        }

        /// <summary>
        /// Only the time of day is meaningful. BindDate turns it into EntryHourDate, an instant
        /// inside StartOfDay..EndOfDay.
        /// </summary>
        public DateTime EntryHour
        {
            get { return SchedulesDto.EntryHour; }
            set { SchedulesDto.EntryHour = value; }
        }
        public DateTime EntryHourDate
        {
            get { return SchedulesDto.EntryHourDate; }
            set { SchedulesDto.EntryHourDate = value; }
        }
        public DateTime ExitHour
        {
            get { return SchedulesDto.ExitHour; }
            set { SchedulesDto.ExitHour = value; }
        }
        public DateTime ExitHourDate
        {
            get { return SchedulesDto.ExitHourDate; }
            set { SchedulesDto.ExitHourDate = value; }
        }


        /// <summary>
        /// Tolerance before and after the entry hour, read as a time of day. Example: entry 09:00,
        /// StartEntryHour 00:15 and StopEntryHour 00:30 give BindDate an entry window of 08:45 to
        /// 09:30.
        /// </summary>
        public DateTime StartEntryHour
        {
            get { return SchedulesDto.StartEntryHour; }
            set { SchedulesDto.StartEntryHour = value; }
        }
        public DateTime StartEntryHourDate
        {
            get { return SchedulesDto.StartEntryHourDate; }
            set { SchedulesDto.StartEntryHourDate = value; }
        }
        public DateTime StopEntryHour
        {
            get { return SchedulesDto.StopEntryHour; }
            set { SchedulesDto.StopEntryHour = value; }
        }
        public DateTime StopEntryHourDate
        {
            get { return SchedulesDto.StopEntryHourDate; }
            set { SchedulesDto.StopEntryHourDate = value; }
        }


        /// <summary>
        /// Same tolerance scheme as the entry fields, applied around ExitHourDate.
        /// </summary>
        public DateTime StartExitHour
        {
            get { return SchedulesDto.StartExitHour; }
            set { SchedulesDto.StartExitHour = value; }
        }
        public DateTime StartExitHourDate
        {
            get { return SchedulesDto.StartExitHourDate; }
            set { SchedulesDto.StartExitHourDate = value; }
        }
        public DateTime StopExitHour
        {
            get { return SchedulesDto.StopExitHour; }
            set { SchedulesDto.StopExitHour = value; }
        }
        public DateTime StopExitHourDate
        {
            get { return SchedulesDto.StopExitHourDate; }
            set { SchedulesDto.StopExitHourDate = value; }
        }

        /// <summary>
        /// When set, BindDate pins every entry date to StartOfDay and every exit date to EndOfDay.
        /// GetStartStopSchedule then shows only the expected hours instead of entry and exit times.
        /// </summary>
        public bool Isento
        {
            get { return SchedulesDto.Isento; }
            set { SchedulesDto.Isento = value; }
        }

        public bool WeekSchedule
        {
            get { return SchedulesDto.WeekSchedule; }
            set { SchedulesDto.WeekSchedule = value; }
        }
        public string Color
        {
            get { return SchedulesDto.Color; }
            set { SchedulesDto.Color = value; }
        }
        public string TextColor
        {
            get { return SchedulesDto.TextColor; }
            set { SchedulesDto.TextColor = value; }
        }
        public string Abbreviation
        {
            get { return SchedulesDto.Abbreviation; }
            set { SchedulesDto.Abbreviation = value; }
        }

        public bool IgnoreBreakHours
        {
            get { return SchedulesDto.IgnoreBreakHours; }
            set { SchedulesDto.IgnoreBreakHours = value; }
        }

        public DateTime MinWeekWorkHours
        {
            get { return SchedulesDto.MinWeekWorkHours; }
            set { SchedulesDto.MinWeekWorkHours = value; }
        }
        /// <summary>
        /// Only hour and minute are used to offset StartOfDay from midnight. Example: 06:00 on the
        /// 10th gives StartOfDay 10th 06:00; with StartPreviousDay it becomes 9th 06:00.
        /// </summary>
        public DateTime HourToChangeDay
        {
            get { return SchedulesDto.HourToChangeDay; }
            set { SchedulesDto.HourToChangeDay = value; }
        }
        public bool StartPreviousDay
        {
            get { return SchedulesDto.StartPreviousDay; }
            set { SchedulesDto.StartPreviousDay = value; }
        }

        public string Code
        {
            get { return SchedulesDto.Code; }
            set { SchedulesDto.Code = value; }
        }


        /// <summary>
        /// Time of day kept as a duration, mirrored into TsIsentoBreakTime by BindClassVariables.
        /// </summary>
        public DateTime IsentoBreakTime
        {
            get { return SchedulesDto.IsentoBreakTime; }
            set { SchedulesDto.IsentoBreakTime = value; }
        }

        public TimeSpan TsIsentoBreakTime
        {
            get { return SchedulesDto.TsIsentoBreakTime; }
            set { SchedulesDto.TsIsentoBreakTime = value; }
        }

        /// <summary>
        ///  Indica se o periodo de almoco é fixo para o expediente 1
        /// </summary>
        public bool Fixed1
        {
            get { return SchedulesDto.Fixed1; }
            set { SchedulesDto.Fixed1 = value; }
        }

        /// <summary>
        ///  Inicio dos alimocos fixos do expedinte 1
        /// </summary>
        public DateTime FixedStart1
        {
            get { return SchedulesDto.FixedStart1; }
            set { SchedulesDto.FixedStart1 = value; }
        }
        /// <summary>
        /// Concrete instant of FixedStart1 inside the day window. BindDate sets it only for
        /// schedules that are not Isento.
        /// </summary>
        public DateTime FixedStart1Date
        {
            get { return SchedulesDto.FixedStart1Date; }
            set { SchedulesDto.FixedStart1Date = value; }
        }

        /// <summary>
        ///  Fim dos alimocos fixos do expedinte 1
        /// </summary>
        public DateTime FixedStop1
        {
            get { return SchedulesDto.FixedStop1; }
            set { SchedulesDto.FixedStop1 = value; }
        }
        public DateTime FixedStop1Date
        {
            get { return SchedulesDto.FixedStop1Date; }
            set { SchedulesDto.FixedStop1Date = value; }
        }


        /// <summary>
        ///  Indica se o periodo de almoco é fixo para o expediente 2
        /// </summary>
        public bool Fixed2
        {
            get { return SchedulesDto.Fixed2; }
            set { SchedulesDto.Fixed2 = value; }
        }

        /// <summary>
        ///  Inicio dos alimocos fixos do expedinte 2
        /// </summary>
        public DateTime FixedStart2
        {
            get { return SchedulesDto.FixedStart2; }
            set { SchedulesDto.FixedStart2 = value; }
        }
        public DateTime FixedStart2Date
        {
            get { return SchedulesDto.FixedStart2Date; }
            set { SchedulesDto.FixedStart2Date = value; }
        }

        /// <summary>
        ///  Fim dos alimocos fixos do expedinte 2
        /// </summary>
        public DateTime FixedStop2
        {
            get { return SchedulesDto.FixedStop2; }
            set { SchedulesDto.FixedStop2 = value; }
        }
        public DateTime FixedStop2Date
        {
            get { return SchedulesDto.FixedStop2Date; }
            set { SchedulesDto.FixedStop2Date = value; }
        }

        //datetime que corresponde aos minutos que podem fazer do dia menor que as horas trabalhadas
        public DateTime NotDiscountBreakIfWorkLessThan
        {
            get { return SchedulesDto.NotDiscountBreakIfWorkLessThan; }
            set { SchedulesDto.NotDiscountBreakIfWorkLessThan = value; }
        }

        //minutos que podem fazer do dia menor que as horas trabalhadas
        public int NotDiscountBreakIfWorkLessThanMinutes
        {
            get { return SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes; }
            set { SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes = value; }
        }


        public bool AvailableToAllDepartments
        {
            get { return SchedulesDto.AvailableToAllDepartments; }
            set { SchedulesDto.AvailableToAllDepartments = value; }
        }
        public bool Enabled
        {
            get { return SchedulesDto.Enabled; }
            set { SchedulesDto.Enabled = value; }
        }

        /// <summary>
        /// indica se o horario tem intervalo semanal complementar
        /// </summary>
        public bool WeeklyComplementaryBreak
        {
            get
            {
                return SchedulesDto.WeeklyComplementaryBreak;
            }
            set
            {
                SchedulesDto.WeeklyComplementaryBreak = value;
            }
        }
        public bool WeeklyRequiredBreak
        {
            get { return SchedulesDto.WeeklyRequiredBreak; }
            set { SchedulesDto.WeeklyRequiredBreak = value; }
        }

        /// <summary>
        /// Quando o schedule é isento desconta as horas semanais do total de horas a serem trabalhadas para considerar isento / obrigatorio e o tempo de intervalo que excedeu
        /// </summary>
        public DateTime ToleranceWeekIsento
        {
            get { return SchedulesDto.ToleranceWeekIsento; }
            set { SchedulesDto.ToleranceWeekIsento = value; }
        }


        public bool MonthIsento
        {
            get { return SchedulesDto.MonthIsento; }
            set { SchedulesDto.MonthIsento = value; }
        }
        public DateTime MinMonthWorkHours
        {
            get { return SchedulesDto.MinMonthWorkHours; }
            set { SchedulesDto.MinMonthWorkHours = value; }
        }
        public DateTime ToleranceMonthIsento
        {
            get { return SchedulesDto.ToleranceMonthIsento; }
            set { SchedulesDto.ToleranceMonthIsento = value; }
        }
        public bool CountAsNightHours
        {
            get { return SchedulesDto.CountAsNightHours; }
            set { SchedulesDto.CountAsNightHours = value;}
        }

        #endregion


        //o schedule vem vazio quando é atribuida a folga feriado
        public bool IsEmpty
        {
            get { return SchedulesDto.IsEmpty; }
            set { SchedulesDto.IsEmpty = value; }
        }
        /// <summary>
        /// Gates the work done elsewhere. LoadScheduleBreaks returns an empty list when it is
        /// false, and BindDate's overlap rules with neighbour days depend on it.
        /// </summary>
        public bool EmployeeHasSchedule
        {
            get { return SchedulesDto.EmployeeHasSchedule; }
            set { SchedulesDto.EmployeeHasSchedule = value; }
        }
        /// <summary>
        /// Set true only by the id constructor when GetSchedule returns null. GetStartStopSchedule
        /// then returns an empty string.
        /// </summary>
        public bool HasErrorOnLoad
        {
            get { return SchedulesDto.HasErrorOnLoad; }
            set { SchedulesDto.HasErrorOnLoad = value; }
        }
        /// <summary>
        /// True when the bound row came from a schedule change record rather than the employee's
        /// regular schedule.
        /// </summary>
        public bool ChangedSchedule
        {
            get { return SchedulesDto.ChangedSchedule; }
            set { SchedulesDto.ChangedSchedule = value; }
        }
        /// <summary>
        /// True when the row was assembled from school schedule scales by LoadSchoolSchedule.
        /// </summary>
        public bool SchoolSchedule
        {
            get { return SchedulesDto.SchoolSchedule; }
            set { SchedulesDto.SchoolSchedule = value; }
        }
        public string IdEmployees
        {
            get { return SchedulesDto.IdEmployees; }
            set { SchedulesDto.IdEmployees = value; }
        }


        #endregion

        /// <summary>
        /// Creates only an empty DTO and does not run InitialiseClassVariables, so every property
        /// keeps whatever SchedulesDto starts with until the caller sets it.
        /// </summary>
        public Schedules(Logic logic)
        {
            _logic = logic;
            SchedulesDto = new SchedulesDto();
        }
        /// <summary>
        /// Loads a schedule by its own id. BindDate is not called, so StartOfDay, EndOfDay and
        /// every *Date property keep their defaults. A null table marks a load error, and zero rows
        /// just leaves the schedule empty.
        /// </summary>
        public Schedules(Logic logic, string idSchedules)
        {
            _logic = logic;

            InitialiseClassVariables();

            var dt = _logic.DbMethods.GetSchedule(idSchedules);
            if (dt == null)
            {
                Shared.Log.Error("Error on load Schedules(" + idSchedules + ")");
                HasErrorOnLoad = true;
                EmployeeHasSchedule = false;
                IsEmpty = true;
                return;
            }
            HasErrorOnLoad = false;

            if (dt.Rows.Count == 0)
            {
                EmployeeHasSchedule = false;
                IsEmpty = true;
                return;
            }
            EmployeeHasSchedule = true;
            BindClassVariables(dt.Rows[0]);
        }

        /// <summary>
        /// Shorthand for the full constructor: no date binding, no breaks, no neighbour lookups,
        /// and not a movement lookup.
        /// </summary>
        public Schedules(Logic logic, string idEmployee, DateTime date) : this(logic, idEmployee, date, false, false, true, false) { }

        /// <summary>
        /// Builds a day from a known schedule id using the cached AllAuxTab tables instead of the
        /// database. Useful when iterating days, because the caller hands in the previous day's
        /// schedule rather than having BindDate load it.
        /// </summary>
        public Schedules(Logic logic, string idEmployee, string idSchedules, DateTime date, Schedules scheduleDayBefore, bool changedSchedule)
        {
            _logic = logic;

            InitialiseClassVariables();

            //carrega os dados do schedule
            IdEmployees = idEmployee;
            Date = date;
            // Either of the two literal ids skips the lookup entirely. Binding is then left to the
            // defaults from InitialiseClassVariables, and EmployeeHasSchedule stays false.
            if (idSchedules != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af" && idSchedules != "00000000-0000-0000-0000-000000000000")
            {
                // Only the first matching cached row is bound. If nothing matches, the defaults
                // stay in place.
                var aux = _logic.Parameters.AllAuxTab.Schedules.Select("idSchedules = '" + idSchedules + "'");
                //1 bases antigas tem o valor idSchedules = '00000000-0000-0000-0000-000000000000'
                if (aux != null && aux.Length > 0)
                {
                    ChangedSchedule = changedSchedule;
                    SchoolSchedule = false;
                    EmployeeHasSchedule = true;
                    BindClassVariables(aux[0]);
                }
            }
            //actaliza com a data e as horas
            BindDate(true, false, scheduleDayBefore);
            // Must run after BindDate, since breaks are placed inside the StartOfDay/EndOfDay it
            // just computed. fromDatabase false reads breaks from the cached table.
            LoadScheduleBreaks(StartOfDay, EndOfDay, false);
        }

        /// <summary>
        /// Main lookup by employee and date. Date is truncated to midnight, but the full timestamp
        /// is kept for the movement path, where the time of day decides which schedule day it
        /// belongs to.
        /// </summary>
        public Schedules(Logic logic, string idEmployee, DateTime date, bool loadDetails, bool loadBreaks, bool ignoreDayBeforeAndAfter, bool isMovement)
        {
            _logic = logic;

            InitialiseClassVariables();

            IdEmployees = idEmployee;
            Date = date.Date;

            if (isMovement)
            {
                // The early return skips loadDetails and loadBreaks. On this path dates are bound
                // only if GetScheduleFromMovementDate finds a match, and breaks are never loaded.
                GetScheduleFromMovementDate(date);
                return;
            }
            else
            {
                DataTable dtSchedule;
                bool changedSchedule, schoolSchedule;

                // Priority among change records, regular schedules and school schedules is decided
                // inside HasEmployeeSchedule. If it finds nothing, the defaults stay and
                // EmployeeHasSchedule remains false.
                if (HasEmployeeSchedule(idEmployee, date, out dtSchedule, out changedSchedule, out schoolSchedule))
                {
                    ChangedSchedule = changedSchedule;
                    SchoolSchedule = schoolSchedule;
                    EmployeeHasSchedule = true;
                    BindClassVariables(dtSchedule.Rows[0]);
                }
            }

            // One flag controls both neighbour lookups. When it is false, BindDate builds the
            // previous day and possibly the next day as separate Schedules.
            if (loadDetails) BindDate(ignoreDayBeforeAndAfter, ignoreDayBeforeAndAfter, null);
            // Breaks come from the database here, placed inside the window BindDate produced. When
            // loadDetails is false, that window is still the default minimum-date one.
            if (loadBreaks) LoadScheduleBreaks(StartOfDay, EndOfDay);
        }

        /// <summary>
        /// Finds the schedule day whose span contains a movement timestamp. It tries the movement's
        /// own calendar day first, then a neighbouring day. If nothing matches, no row is bound,
        /// BindDate never runs, and Date stays at the movement's calendar day.
        /// </summary>
        private void GetScheduleFromMovementDate(DateTime movementDate)
        {
            // Starting guess is the plain calendar day. CheckAndInitializeSchedule overwrites
            // these bounds with the schedule's real ones whenever a schedule exists, even if the
            // movement falls outside them.
            var startOfDay = movementDate.Date;
            var endOfDay = SharedUtils.GetEndDay(startOfDay);

            //verificar o dia que tem o movimento
            if (CheckAndInitializeSchedule(movementDate, movementDate, ref startOfDay, ref endOfDay))
            {
                return;
            }

            //pode ser movimento do dia anterior ou posterior
            if (movementDate > endOfDay || movementDate < startOfDay)
            {
                // A movement after the own day's end can only belong to the next day; one before
                // its start can only belong to the previous day.
                var dayToCheck = movementDate > endOfDay ? movementDate.AddDays(1) : movementDate.AddDays(-1);
                CheckAndInitializeSchedule(dayToCheck, movementDate, ref startOfDay, ref endOfDay);
            }
            else
            {
                // Here the movement is inside the bounds but the check failed, which only happens
                // when the own day had no schedule and the bounds are still the calendar day. Both
                // neighbours are then tried, previous day first.
                var dayBefore = movementDate.AddDays(-1);
                var dayAfter = movementDate.AddDays(1);
                if (CheckAndInitializeSchedule(dayBefore, movementDate, ref startOfDay, ref endOfDay))
                {
                    return;
                }

                CheckAndInitializeSchedule(dayAfter, movementDate, ref startOfDay, ref endOfDay);
            }
        }

        /// <summary>
        /// The start and end of the day are updated even when the check fails, so the caller can
        /// tell which side the movement fell on. Only a match binds the schedule, and its neighbour
        /// days are skipped. The schedule of <paramref name="day"/> is looked up, and the movement
        /// instant itself must fall inside its span.
        /// </summary>
        private bool CheckAndInitializeSchedule(DateTime day, DateTime movementDate, ref DateTime startOfDay, ref DateTime endOfDay)
        {
            DataTable dtSchedule;
            bool changedSchedule, schoolSchedule;
            if (HasEmployeeSchedule(IdEmployees, day, out dtSchedule, out changedSchedule, out schoolSchedule))
            {
                // Only the first row is read. HasEmployeeSchedule has already added these columns
                // through AddColumnsStartAndEndOfDay, so they hold the schedule's real window for
                // this day.
                startOfDay = Convert.ToDateTime(dtSchedule.Rows[0]["startOfDay"]);
                endOfDay = Convert.ToDateTime(dtSchedule.Rows[0]["endOfDay"]);

                if (movementDate >= startOfDay && movementDate <= endOfDay)
                {
                    ChangedSchedule = changedSchedule;
                    SchoolSchedule = schoolSchedule;
                    EmployeeHasSchedule = true;
                    BindClassVariables(dtSchedule.Rows[0]);
                    // Date becomes the matched schedule day rather than the movement's calendar
                    // day, so BindDate computes the window relative to the right day.
                    Date = day.Date;
                    // Neighbours are ignored, so the window comes only from this schedule's
                    // HourToChangeDay and StartPreviousDay, matching the bounds just tested.
                    BindDate(true, true, null);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks the row for an employee on a date in this order: a change record whose target
        /// schedule loads, then a regular schedule whose id is not the empty default, then school
        /// schedule scales. The returned table has startOfDay/endOfDay columns on its first row. On
        /// failure the out table is an empty DataTable, not null.
        /// </summary>
        public bool HasEmployeeSchedule(string idEmployee, DateTime date, out DataTable dtSchedule, out bool changedSchedule, out bool schoolSchedule)
        {
            dtSchedule = new DataTable();
            changedSchedule = false;
            schoolSchedule = false;

            // Both queries run up front, even when the change record alone will decide the result.
            DataTable dtSchAux = _logic.DbMethods.GetEmployeeScheduleFromDate(idEmployee, date);
            DataTable dtChangeAux = _logic.DbMethods.GetEmployeeScheduleChangeFromDate(idEmployee, date);

            bool hasNormalSchedule = GetHasNormalSchedule(dtSchAux);
            if (GetHasSchedulesChanges(dtChangeAux))
            {
                // Only the first change row is used. If its target schedule returns null or no
                // rows, the method falls through to the regular schedule.
                var newSchedule = dtChangeAux.Rows[0]["idScheduleAfter"].ToString();
                var dtSch2 = _logic.DbMethods.GetSchedule(newSchedule);

                if (dtSch2 != null && dtSch2.Rows.Count > 0)
                {
                    changedSchedule = true;
                    // Copy() gives a separate table, so the added columns and values do not change
                    // the table DbMethods returned.
                    dtSchedule = AddColumnsStartAndEndOfDay(dtSch2.Copy(), date);
                    return true;
                }
            }
            if (hasNormalSchedule)
            {
                dtSchedule = AddColumnsStartAndEndOfDay(dtSchAux.Copy(), date);
                return true;
            }

            //Carregar horario de turma se o funcionario não tiver
            try
            {
                var dtEmployeeSchoolSchedule = _logic.DbMethods.GetSchoolSchedulesScalesByEmployeeAndDate(idEmployee, date);

                if (dtEmployeeSchoolSchedule != null && dtEmployeeSchoolSchedule.Rows.Count > 0)
                {
                    // The built table's hourToChangeDay is the date at midnight and
                    // startPreviousDay is false, so the school day spans the calendar day,
                    // 00:00:00 to 23:59:59.
                    var hasSchoolSchedule = LoadSchoolSchedule(date, dtEmployeeSchoolSchedule, out schoolSchedule, out dtSchedule);
                    dtSchedule = AddColumnsStartAndEndOfDay(dtSchedule, date);
                    return hasSchoolSchedule;
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") ?? "", ex);
            }

            return false;
        }

        /// <summary>
        /// Adds startOfDay/endOfDay columns if missing and fills them on the first row only; other
        /// rows keep DBNull. The same table is modified and returned, and null or empty tables come
        /// back unchanged. Example: date 10th, hourToChangeDay 06:30, startPreviousDay true gives
        /// 9th 06:30:00 to 10th 06:29:59.
        /// </summary>
        public DataTable AddColumnsStartAndEndOfDay(DataTable dtSchedule, DateTime date)
        {
            if (dtSchedule == null || dtSchedule.Rows.Count == 0)
            {
                return dtSchedule;
            }

            if (!dtSchedule.Columns.Contains("startOfDay")) dtSchedule.Columns.Add("startOfDay", typeof(DateTime));
            if (!dtSchedule.Columns.Contains("endOfDay")) dtSchedule.Columns.Add("endOfDay", typeof(DateTime));

            var dr = dtSchedule.Rows[0];

            var startOfDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);

            // The empty default id has no meaningful hourToChangeDay, so its day keeps the
            // midnight start.
            if (dr["idSchedules"].ToString() != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af")
            {
                // Only hour and minute are added; seconds of hourToChangeDay are ignored.
                var dateToChangeDay = Convert.ToDateTime(dr["hourToChangeDay"]);
                var startPreviousDay = SharedUtils.GetBool(dr["startPreviousDay"], false);

                startOfDay = startOfDay
                                .AddHours(dateToChangeDay.Hour)
                                .AddMinutes(dateToChangeDay.Minute);

                if (startPreviousDay)
                {
                    startOfDay = startOfDay.AddDays(-1);
                }

            }

            // Exactly one day minus one second, so the end is inclusive and the next day can start
            // one second later.
            var endOfDay = startOfDay.AddDays(1).AddSeconds(-1);
            dr["startOfDay"] = startOfDay;
            dr["endOfDay"] = endOfDay;
            return dtSchedule;
        }

        private bool GetHasSchedulesChanges(DataTable dtChangeAux)
        {
            if (dtChangeAux == null || dtChangeAux.Rows.Count == 0)
            {
                return false;
            }
            return true;
        }
        private bool GetHasNormalSchedule(DataTable dtSchAux)
        {
            // A row carrying the empty default id counts as no schedule. This lets the school
            // schedule path run for employees assigned that id.
            if (dtSchAux == null || dtSchAux.Rows.Count == 0 || dtSchAux.Rows[0]["idSchedules"].ToString() == "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af")
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Turns each break row of IdSchedules into a BreakDto placed inside the given day window.
        /// The list is reset first, so an employee without a schedule or without breaks ends up
        /// with an empty list rather than stale entries.
        /// </summary>
        public void LoadScheduleBreaks(DateTime startOfDay, DateTime endOfDay, bool fromDatabase = true)
        {
            BreaksList = new List<BreakDto>();

            if (!EmployeeHasSchedule)
            {
                return;
            }

            DataRow[] breaks;

            if (fromDatabase)
            {
                DtBreaks = _logic.DbMethods.getSchedulesBreaks(IdSchedules);

                // No breaks in the database leaves the freshly reset empty list.
                if (DtBreaks == null || DtBreaks.Rows.Count == 0) return;
                breaks = DtBreaks.Select();
            }
            else
            {
                // The cached table is filtered by the current IdSchedules, so BindClassVariables
                // must have run before this.
                breaks = _logic.Parameters.AllAuxTab.Breaks.Select("idSchedules = '" + IdSchedules + "'");
            }          

            if (breaks != null && breaks.Length > 0)
            {
                foreach (DataRow dr in breaks)
                {
                    var idBreaks = dr["idBreaks"].ToString();

                    var minBreakTime = Convert.ToDateTime(dr["duration"]);


                    // SharedUtils.CorrectDate is given the day window so the break hour is placed
                    // relative to StartOfDay/EndOfDay. Each range then extends that instant back
                    // by one column's time of day and forward by another. Example: if this yields
                    // 10th 13:00 with 00:10 and 00:20, the range is 12:50 to 13:20.
                    var breakExitHour = SharedUtils.CorrectDate(Convert.ToDateTime(dr["exitHour"]), startOfDay, endOfDay);
                    var breakExitHourRangeStart = breakExitHour.Add(-Convert.ToDateTime(dr["startEntryHour"]).TimeOfDay);
                    var breakExitHourRangeEnd = breakExitHour.Add(Convert.ToDateTime(dr["stopEntryHour"]).TimeOfDay);

                    var breakEntryHour = SharedUtils.CorrectDate(Convert.ToDateTime(dr["entryHour"]), startOfDay, endOfDay);
                    var breakEntryHourRangeStart = breakEntryHour.Add(-Convert.ToDateTime(dr["startExitHour"]).TimeOfDay);
                    var breakEntryHourRangeEnd = breakEntryHour.Add(Convert.ToDateTime(dr["stopExitHour"]).TimeOfDay);


                    // countToRemoveLunchHour and proccessTimeAndMovs are read through GetBool with
                    // false passed as the fallback argument; the column names must match the row
                    // exactly.
                    var countLunchHour = SharedUtils.GetBool(dr["countToRemoveLunchHour"], false);
                    var processTimeAndMovs = SharedUtils.GetBool(dr["proccessTimeAndMovs"], false);

                    BreaksList.Add(new Breaks(idBreaks, minBreakTime, 
                                                breakExitHour, breakEntryHour, 
                                                breakEntryHourRangeStart, breakEntryHourRangeEnd,
                                                breakExitHourRangeStart, breakExitHourRangeEnd,
                                                countLunchHour, processTimeAndMovs)
                        .BreakDto);
                }
            }
        }

        /// <summary>
        /// One-line summary for display, checked in order: a load error gives an empty string, no
        /// or empty schedule gives the without-schedule text, Isento gives Free plus the expected
        /// hours, otherwise entry - exit. It uses the time-of-day templates, not the dated
        /// instants.
        /// </summary>
        public string GetStartStopSchedule()
        {
            if (HasErrorOnLoad)
            {
                return string.Empty;
            }
            if (!EmployeeHasSchedule || IsEmpty)
            {
                return Resx.WithoutSchedule;
            }

            if (Isento)
            {
                return Resx.Free + " " + Utils.DateTimeToStringOnlyHourAbbreviated(ExpectedWorkHours);
            }

            return
                Utils.DateTimeToStringOnlyHourAbbreviated(EntryHour) + " - " +
                Utils.DateTimeToStringOnlyHourAbbreviated(ExitHour);
        }


        #region "funções privadas"

        /// <summary>
        /// Replaces the DTO and gives every property a neutral value, so a load that fails or finds
        /// nothing still leaves predictable data. IdSchedules gets the id that BindClassVariables,
        /// AddColumnsStartAndEndOfDay and GetHasNormalSchedule treat as empty.
        /// AvailableToAllDepartments and Enabled start true.
        /// </summary>
        private void InitialiseClassVariables()
        {
            SchedulesDto = new SchedulesDto();
            IdSchedules = "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af";
            IdEmployees = "2f890c23-f934-4b95-ad6d-8a7cbda52b22";
            EmployeeHasSchedule = false;
            IsEmpty = true;
            HasErrorOnLoad = false;
            ChangedSchedule = false;
            SchoolSchedule = false;
            Name = Resx.WithoutSchedule;
            ExpectedWorkHours = SharedUtils.GetMinimunDate();
            TsExpectedWorkHours = TimeSpan.Zero;
            EntryHour = SharedUtils.GetMinimunDate();
            ExitHour = SharedUtils.GetMinimunDate();
            StartEntryHour = SharedUtils.GetMinimunDate();
            StopEntryHour = SharedUtils.GetMinimunDate();
            StartExitHour = SharedUtils.GetMinimunDate();
            StopExitHour = SharedUtils.GetMinimunDate();
            Isento = false;
            WeekSchedule = false;
            Color = "White";
            TextColor = "Black";
            Abbreviation = string.Empty;
            IgnoreBreakHours = false;
            MinWeekWorkHours = SharedUtils.GetMinimunDate();
            HourToChangeDay = SharedUtils.GetMinimunDate();
            StartPreviousDay = false;
            Code = string.Empty;
            IsentoBreakTime = SharedUtils.GetMinimunDate();
            TsIsentoBreakTime = TimeSpan.Zero;
            Fixed1 = false;
            FixedStart1 = SharedUtils.GetMinimunDate();
            FixedStop1 = SharedUtils.GetMinimunDate();
            Fixed2 = false;
            FixedStart2 = SharedUtils.GetMinimunDate();
            FixedStop2 = SharedUtils.GetMinimunDate();
            NotDiscountBreakIfWorkLessThan = SharedUtils.GetMinimunDate();
            NotDiscountBreakIfWorkLessThanMinutes = 0;
            AvailableToAllDepartments = true;
            Enabled = true;
            WeeklyComplementaryBreak = false;
            WeeklyRequiredBreak = false;
            ToleranceWeekIsento = SharedUtils.GetMinimunDate();
            MonthIsento = false;
            MinMonthWorkHours = SharedUtils.GetMinimunDate();
            ToleranceMonthIsento = SharedUtils.GetMinimunDate();
            CountAsNightHours = false;

            BreaksList = new List<BreakDto>();
            DtBreaks = new DataTable();

            Date = SharedUtils.GetMinimunDate();
            StartOfDay = SharedUtils.GetMinimunDate();
            // Default window is the minimum date through 23:59:59 of that day, kept until BindDate
            // replaces it.
            EndOfDay = StartOfDay.Add(new TimeSpan(23, 59, 59));

            EntryHourDate = SharedUtils.GetMinimunDate();
            StartEntryHourDate = SharedUtils.GetMinimunDate();
            StopEntryHourDate = SharedUtils.GetMinimunDate();
            ExitHourDate = SharedUtils.GetMinimunDate();
            StartExitHourDate = SharedUtils.GetMinimunDate();
            StopExitHourDate = SharedUtils.GetMinimunDate();
            FixedStart1Date = SharedUtils.GetMinimunDate();
            FixedStop1Date = SharedUtils.GetMinimunDate();
            FixedStart2Date = SharedUtils.GetMinimunDate();
            FixedStop2Date = SharedUtils.GetMinimunDate();
        }

        /// <summary>
        /// Copies one schedule row into the DTO field by field. A missing column or unconvertible
        /// value throws, and the catch only logs it. Fields assigned before the failure keep their
        /// new values and later ones keep their previous values, so a partly bound schedule is
        /// possible.
        /// </summary>
        private void BindClassVariables(DataRow dr)
        {

            try
            {
                DrSchedule = dr;
                IdSchedules = DrSchedule["idSchedules"].ToString();
                // Both flags come from the bound id and override whatever the caller set just
                // before. Binding a row with the empty default id turns EmployeeHasSchedule back
                // to false.
                IsEmpty = IdSchedules == "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af";
                EmployeeHasSchedule = IdSchedules != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af";
                Name = IsEmpty ? Resx.WithoutSchedule : DrSchedule["name"].ToString();
                ExpectedWorkHours = SharedUtils.GetDateTime(DrSchedule["minWorkHours"]);
                TsExpectedWorkHours = ExpectedWorkHours.TimeOfDay;
                EntryHour = SharedUtils.GetDateTime(DrSchedule["entryHour"]);
                ExitHour = SharedUtils.GetDateTime(DrSchedule["exitHour"]);
                StartEntryHour = SharedUtils.GetDateTime(DrSchedule["startEntryHour"]);
                StopEntryHour = SharedUtils.GetDateTime(DrSchedule["stopEntryHour"]);
                StartExitHour = SharedUtils.GetDateTime(DrSchedule["startExitHour"]);
                StopExitHour = SharedUtils.GetDateTime(DrSchedule["stopExitHour"]);
                Isento = SharedUtils.GetBool(DrSchedule["isento"]);
                WeekSchedule = SharedUtils.GetBool(DrSchedule["weekSchedule"]);
                Color = DrSchedule["color"].ToString();
                TextColor = DrSchedule["textColor"].ToString();
                Abbreviation = DrSchedule["abbreviation"].ToString();
                IgnoreBreakHours = SharedUtils.GetBool(DrSchedule["ignoreBreakHours"]);
                MinWeekWorkHours = SharedUtils.GetDateTime(DrSchedule["minWeekWorkHours"]);
                HourToChangeDay = SharedUtils.GetDateTime(DrSchedule["hourToChangeDay"]);
                StartPreviousDay = SharedUtils.GetBool(DrSchedule["startPreviousDay"]);
                Code = DrSchedule["code"].ToString();
                IsentoBreakTime = SharedUtils.GetDateTime(DrSchedule["isentoBreakTime"]);
                TsIsentoBreakTime = IsentoBreakTime.TimeOfDay;
                Fixed1 = SharedUtils.GetBool(DrSchedule["fixed1"]);
                FixedStart1 = SharedUtils.GetDateTime(DrSchedule["fixedStart1"]);
                FixedStop1 = SharedUtils.GetDateTime(DrSchedule["fixedStop1"]);
                Fixed2 = SharedUtils.GetBool(DrSchedule["fixed2"]);
                FixedStart2 = SharedUtils.GetDateTime(DrSchedule["fixedStart2"]);
                FixedStop2 = SharedUtils.GetDateTime(DrSchedule["fixedStop2"]);
                NotDiscountBreakIfWorkLessThan = SharedUtils.GetDateTime(DrSchedule["notDiscountBreakIfWorkLessThan"]);
                // Example: notDiscountBreakIfWorkLessThan 02:15 gives 135 minutes.
                NotDiscountBreakIfWorkLessThanMinutes = NotDiscountBreakIfWorkLessThan.Hour * 60 + NotDiscountBreakIfWorkLessThan.Minute;
                AvailableToAllDepartments = SharedUtils.GetBool(DrSchedule["availableToAllDepartments"], true);
                Enabled = SharedUtils.GetBool(DrSchedule["enabled"], true);
                WeeklyComplementaryBreak = SharedUtils.GetBool(DrSchedule["weeklyComplementaryBreak"], true);
                WeeklyRequiredBreak = SharedUtils.GetBool(DrSchedule["weeklyRequiredBreak"]);
                ToleranceWeekIsento = SharedUtils.GetDateTime(DrSchedule["toleranceWeekIsento"]);
                MonthIsento = SharedUtils.GetBool(DrSchedule["monthIsento"]);
                MinMonthWorkHours = SharedUtils.GetDateTime(DrSchedule["minMonthWorkHours"]);
                ToleranceMonthIsento = SharedUtils.GetDateTime(DrSchedule["toleranceMonthIsento"]);
                CountAsNightHours = SharedUtils.GetBool(DrSchedule["countAsNightHours"]);
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Places the schedule on the calendar. It computes StartOfDay, makes it non-overlapping
        /// with the previous day, derives every entry, exit and fixed-break instant, and, when this
        /// day has no schedule, trims EndOfDay against the next day. Date, HourToChangeDay and
        /// StartPreviousDay must already be set.
        /// </summary>
        private void BindDate(bool ignoreDayBefore, bool ignoreDayAfter, Schedules scheduleDayBefore)
        {

            //faz com que o StartOfDay nunca seja menor que o EndOfDay do dia anterior
            if (!ignoreDayBefore) scheduleDayBefore = new Schedules(_logic, IdEmployees, Date.AddDays(-1), true, false, true, false);


            StartOfDay = Date.Add(HourToChangeDay.TimeOfDay).AddDays(StartPreviousDay ? -1 : 0);

            // The clamp applies only when the previous day has a schedule or this one has none.
            // Example: the previous day ends 10th 05:59:59 and this day has no schedule starting
            // at 10th 00:00, so StartOfDay moves to 10th 06:00:00. A scheduled day after an
            // unscheduled one keeps its own start.
            if (scheduleDayBefore != null && StartOfDay < scheduleDayBefore.EndOfDay)
            {
                if (scheduleDayBefore.EmployeeHasSchedule || !EmployeeHasSchedule)
                {
                    StartOfDay = scheduleDayBefore.EndOfDay.AddSeconds(1);
                }
            }


            EndOfDay = StartOfDay.Add(new TimeSpan(23, 59, 59));

            // Isento schedules have no fixed hours. Entry instants collapse to StartOfDay, exit
            // instants to EndOfDay, and the fixed-break dates keep their earlier values.
            if (Isento)
            {
                EntryHourDate = StartOfDay;
                StartEntryHourDate = StartOfDay;
                StopEntryHourDate = StartOfDay;
                ExitHourDate = EndOfDay;
                StartExitHourDate = EndOfDay;
                StopExitHourDate = EndOfDay;
            }
            else
            {
                // Tolerance windows are built around the corrected entry and exit instants by
                // subtracting the start tolerance and adding the stop tolerance, both read as
                // times of day.
                EntryHourDate = SharedUtils.CorrectDate(EntryHour, StartOfDay, EndOfDay);
                StartEntryHourDate = EntryHourDate.Add(-StartEntryHour.TimeOfDay);
                StopEntryHourDate = EntryHourDate.Add(StopEntryHour.TimeOfDay);

                ExitHourDate = SharedUtils.CorrectDate(ExitHour, StartOfDay, EndOfDay);
                StartExitHourDate = ExitHourDate.Add(-StartExitHour.TimeOfDay);
                StopExitHourDate = ExitHourDate.Add(StopExitHour.TimeOfDay);

                FixedStart1Date = SharedUtils.CorrectDate(FixedStart1, StartOfDay, EndOfDay);
                FixedStop1Date = SharedUtils.CorrectDate(FixedStop1, StartOfDay, EndOfDay);

                FixedStart2Date = SharedUtils.CorrectDate(FixedStart2, StartOfDay, EndOfDay);
                FixedStop2Date = SharedUtils.CorrectDate(FixedStop2, StartOfDay, EndOfDay);
            }

            /* faz com que o EndOfDay nunca seja maior que o StartOfDay do dia seguinte*/
            /* faz nao fica mais que 24h de horario */
            if (!EmployeeHasSchedule && !ignoreDayAfter)
            {
                // Built with its own neighbour lookups off, like the previous-day schedule above.
                Schedules scheduleDayAfet = new Schedules(_logic, IdEmployees, Date.AddDays(1), true, false, true, false);
                if (scheduleDayAfet != null && scheduleDayAfet.EmployeeHasSchedule)
                {
                    EndOfDay = scheduleDayAfet.StartOfDay.AddSeconds(-1);

                    if (scheduleDayBefore == null || !scheduleDayBefore.EmployeeHasSchedule)
                    {
                        if ((EndOfDay - StartOfDay).TotalHours >= 24)
                        {
                            StartOfDay = EndOfDay.Add(-new TimeSpan(23, 59, 59));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a one-row table in the ConfigureScheduleDataTable layout from the school periods
        /// listed for the date's weekday. minWorkHours is midnight plus the summed period lengths;
        /// entry and exit are the earliest start and latest end. Example: 08:00-10:00 and
        /// 14:00-17:00 give 05:00, 08:00 and 17:00. It returns true whenever any school schedules
        /// exist, even if no period matched.
        /// </summary>
        private bool LoadSchoolSchedule(DateTime date, DataTable dtEmployeeSchoolSchedule, out bool schoolSchedule, out DataTable dtSchedule)
        {
            dtSchedule = new DataTable();
            ConfigureScheduleDataTable(dtSchedule);

            var minWorkHours = date.Date;
            var entryHourScale = date.Date;
            var exitHourScale = date.Date;
            var first = true;
            var dtSchoolSchedules = _logic.DbMethods.GetAllSchoolSchedules();
            if (dtSchoolSchedules != null && dtSchoolSchedules.Rows.Count > 0)
            {
                // Ids come from a comma-separated column and are trimmed before lookup. Ids that
                // are missing or whose times are not exactly HH:mm:ss are skipped.
                foreach (var idSchoolSchedules in GetSplitArray(date.DayOfWeek, dtEmployeeSchoolSchedule))
                {
                    //get time
                    var drAux = dtSchoolSchedules.Select("idSchoolSchedules = '" + idSchoolSchedules.Trim() + "'");

                    if (drAux.Length > 0 &&
                        DateTime.TryParseExact(drAux[0]["startTime"].ToString(), "HH:mm:ss", CultureInfo.InvariantCulture,
                            DateTimeStyles.None, out var entry) &&
                        DateTime.TryParseExact(drAux[0]["endTime"].ToString(), "HH:mm:ss", CultureInfo.InvariantCulture,
                            DateTimeStyles.None, out var exit))
                    {

                        // Parsed times carry the parse day's date, so only their time of day is
                        // kept and moved onto the requested date.
                        entry = date.Date.Add(entry.TimeOfDay);
                        exit = date.Date.Add(exit.TimeOfDay);

                        // The first valid period seeds the earliest entry and latest exit; later
                        // periods can only widen that range.
                        if (first)
                        {
                            entryHourScale = entry;
                            exitHourScale = exit;

                            minWorkHours = minWorkHours.Add(exit - entry);
                            first = false;
                        }
                        else
                        {
                            minWorkHours = minWorkHours.Add(exit - entry);

                            if (entry < entryHourScale) entryHourScale = entry;
                            if (exit > exitHourScale) exitHourScale = exit;
                        }
                    }
                }

                //add dt
                dtSchedule.Rows.Add(
                                        dtEmployeeSchoolSchedule.Rows[0]["idSchoolSchedulesScales"].ToString(),
                                        dtEmployeeSchoolSchedule.Rows[0]["name"].ToString(),
                                        minWorkHours,
                                        entryHourScale,
                                        exitHourScale,
                                        date.Date,
                                        date.Date,
                                        date.Date,
                                        date.Date,
                                        false,
                                        "",
                                        0,
                                        false,
                                        date.Date,
                                        date.Date.ToString("yyyy-MM-dd HH:mm:ss"),
                                        false,
                                        0,
                                        0,
                                        "",
                                        "White",
                                        "Black",
                                        date.Date,
                                        false,
                                        date.Date,
                                        date.Date,
                                        false,
                                        date.Date,
                                        date.Date,
                                        "",
                                        date.Date,
                                        true,
                                        true,
                                        false,
                                        false,
                                        date.Date,
                                        false,
                                        date.Date,
                                        date.Date
                    );
                // Reached even when no period was valid. In that case the row carries midnight for
                // entry, exit and minWorkHours.
                schoolSchedule = true;
                return true;
            }
            schoolSchedule = false;
            return false;
        }
        /// <summary>
        /// Column order is the order LoadSchoolSchedule's Rows.Add relies on. hourToChangeDay is a
        /// string that AddColumnsStartAndEndOfDay later converts with Convert.ToDateTime, and
        /// ignoreBreakHours is an int.
        /// </summary>
        private void ConfigureScheduleDataTable(DataTable dtSchedule)
        {
            dtSchedule.Columns.Add("idSchedules", typeof(string));
            dtSchedule.Columns.Add("name", typeof(string));
            dtSchedule.Columns.Add("minWorkHours", typeof(DateTime));
            dtSchedule.Columns.Add("entryHour", typeof(DateTime));
            dtSchedule.Columns.Add("exitHour", typeof(DateTime));
            dtSchedule.Columns.Add("startEntryHour", typeof(DateTime));
            dtSchedule.Columns.Add("stopEntryHour", typeof(DateTime));
            dtSchedule.Columns.Add("startExitHour", typeof(DateTime));
            dtSchedule.Columns.Add("stopExitHour", typeof(DateTime));
            dtSchedule.Columns.Add("isento", typeof(bool));
            dtSchedule.Columns.Add("idProfile", typeof(string));
            dtSchedule.Columns.Add("ignoreBreakHours", typeof(int));
            dtSchedule.Columns.Add("weekSchedule", typeof(bool));
            dtSchedule.Columns.Add("minWeekWorkHours", typeof(DateTime));
            dtSchedule.Columns.Add("hourToChangeDay", typeof(string));
            dtSchedule.Columns.Add("startPreviousDay", typeof(bool));
            dtSchedule.Columns.Add("minEmpQuant", typeof(int));
            dtSchedule.Columns.Add("maxEmpQuant", typeof(int));
            dtSchedule.Columns.Add("abbreviation", typeof(string));
            dtSchedule.Columns.Add("color", typeof(string));
            dtSchedule.Columns.Add("textColor", typeof(string));
            dtSchedule.Columns.Add("isentoBreakTime", typeof(DateTime));
            dtSchedule.Columns.Add("fixed1", typeof(bool));
            dtSchedule.Columns.Add("fixedStart1", typeof(DateTime));
            dtSchedule.Columns.Add("fixedStop1", typeof(DateTime));
            dtSchedule.Columns.Add("fixed2", typeof(bool));
            dtSchedule.Columns.Add("fixedStart2", typeof(DateTime));
            dtSchedule.Columns.Add("fixedStop2", typeof(DateTime));
            dtSchedule.Columns.Add("code", typeof(string));
            dtSchedule.Columns.Add("notDiscountBreakIfWorkLessThan", typeof(DateTime));
            dtSchedule.Columns.Add("availableToAllDepartments", typeof(bool));
            dtSchedule.Columns.Add("enabled", typeof(bool));
            dtSchedule.Columns.Add("weeklyComplementaryBreak", typeof(bool));
            dtSchedule.Columns.Add("weeklyRequiredBreak", typeof(bool));
            dtSchedule.Columns.Add("toleranceWeekIsento", typeof(DateTime));
            dtSchedule.Columns.Add("monthIsento", typeof(bool));
            dtSchedule.Columns.Add("minMonthWorkHours", typeof(DateTime));
            dtSchedule.Columns.Add("toleranceMonthIsento", typeof(DateTime));
        }
        /// <summary>
        /// Maps the weekday to its column (Monday to mondaySchoolSchedules, and so on), reads it
        /// from the first scale row, and splits it on commas. An empty or DBNull value gives an
        /// empty array, so LoadSchoolSchedule finds no periods that day.
        /// </summary>
        private string[] GetSplitArray(DayOfWeek dayOfWeek, DataTable dtEmployeeSchoolSchedule)
        {
            var weekDay = "";
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    weekDay = "mondaySchoolSchedules";
                    break;
                case DayOfWeek.Tuesday:
                    weekDay = "tuesdaySchoolSchedules";
                    break;
                case DayOfWeek.Wednesday:
                    weekDay = "wednesdaySchoolSchedules";
                    break;
                case DayOfWeek.Thursday:
                    weekDay = "thursdaySchoolSchedules";
                    break;
                case DayOfWeek.Friday:
                    weekDay = "fridaySchoolSchedules";
                    break;
                case DayOfWeek.Saturday:
                    weekDay = "saturdaySchoolSchedules";
                    break;
                case DayOfWeek.Sunday:
                    weekDay = "sundaySchoolSchedules";
                    break;
            }

            if (!string.IsNullOrEmpty(weekDay))
            {
                var listStr = dtEmployeeSchoolSchedule.Rows[0][weekDay].ToString();
                if (!string.IsNullOrEmpty(listStr))
                {
                    // Split keeps surrounding spaces and empty entries. Spaces are trimmed by the
                    // caller, and empty entries simply find no match.
                    return listStr.Split(',');
                }
            }

            return new string[] { };
        }

        #endregion

    }
}
