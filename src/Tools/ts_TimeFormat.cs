namespace Jalbeno.Framework.Tools
{
    public static class ts_TimeFormat
    {
        /// <summary>
        /// Format of a time of day, as typed into PeriodMask.
        /// </summary>
        public const string TimeMask = "HH:mm";
    }
}
