namespace time.track.logic
{
    /// <summary>
    /// Entry point of the library: the database access and the parameters read from it.
    /// </summary>
    public class Logic
    {
        public DbMethods DbMethods { get; set; }
        public Parameters Parameters { get; set; }

        public Logic(string connectionString)
        {
            DbMethods = new DbMethods(connectionString);
            Parameters = new Parameters(DbMethods);
        }

        /// <summary>
        /// (Re)loads the parameters and the tables kept with them. The pictures stay in the
        /// database, so <paramref name="picturesPath"/> is not read here.
        /// </summary>
        public void LoadParameters(string picturesPath)
        {
            Parameters.Load();
        }
    }
}
