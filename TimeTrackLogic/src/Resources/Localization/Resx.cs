/*
 * Each text is a static property that asks one shared ResourceManager on every read, so the
 * returned text follows whatever culture applies at the moment of reading.
 */
using System.Resources;

namespace time.track.logic.Resources.Localization
{
    /// <summary>
    /// The texts of Resx.resx, in the culture of the current thread.
    /// </summary>
    public class Resx
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager(typeof(Resx));

        /// <summary>
        /// A key missing from the resources gives null, not an exception.
        /// </summary>
        public static string WithoutSchedule => ResourceManager.GetString("WithoutSchedule");
        public static string Free => ResourceManager.GetString("Free");
        public static string TheNumberOfMinutesOfExtraTimeMustBeGreaterThan0 => ResourceManager.GetString("TheNumberOfMinutesOfExtraTimeMustBeGreaterThan0");
        public static string ErrorSavingExtraTimeTheValueMustBeMultipleAndLessThan60 => ResourceManager.GetString("ErrorSavingExtraTimeTheValueMustBeMultipleAndLessThan60");
        public static string DataSavedSuccessfully => ResourceManager.GetString("DataSavedSuccessfully");
    }
}
