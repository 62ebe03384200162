using System.Data;

namespace time.track.logic
{
    /// <summary>
    /// Tables read once by Logic.LoadParameters and kept in memory.
    /// </summary>
    public class AllAuxTab
    {
        public DataTable Schedules { get; set; }
        public DataTable Breaks { get; set; }
    }

    public class Parameters
    {
        private readonly DbMethods _dbMethods;

        public AllAuxTab AllAuxTab { get; set; }

        public Parameters(DbMethods dbMethods)
        {
            _dbMethods = dbMethods;
            AllAuxTab = new AllAuxTab();
        }

        /// <summary>
        /// Reads every schedule and every break into AllAuxTab.
        /// </summary>
        internal void Load()
        {
            AllAuxTab.Schedules = _dbMethods.GetAllSchedules();
            AllAuxTab.Breaks = _dbMethods.GetAllBreaks();
        }
    }
}
