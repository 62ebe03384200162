/*
 * One log4net logger for the whole library, named after Shared.
 */
using log4net;

namespace time.track.logic
{
    public static class Shared
    {
        public static readonly ILog Log = LogManager.GetLogger(typeof(Shared));
    }
}
