using System.Configuration;
using System.Web.Hosting;
using time.track.logic;

namespace time.track.portal.logic
{
    /// <summary>
    /// The logic the portal's pages share, made by Global.asax when the application starts.
    /// </summary>
    public static class TimeTrackLogic
    {
        public static Logic Logic { get; private set; }
        public static string PicturesPath { get; private set; }

        /// <summary>
        /// Makes the logic from the connection string TimeTrack of web.config and loads the
        /// parameters.
        /// </summary>
        public static void Start()
        {
            Logic = new Logic(ConfigurationManager.ConnectionStrings["TimeTrack"].ConnectionString);
            PicturesPath = HostingEnvironment.MapPath("~/Pictures/");
            Logic.LoadParameters(PicturesPath);
        }
    }
}
