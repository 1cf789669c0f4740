namespace Utilities
{
    /// <summary>
    /// One process-wide stopwatch, started when first used, so time stamps from different places
    /// share one clock.
    /// </summary>
    public static class StopWatchSingleton
    {
        private static readonly StopWatch watch = new StopWatch();

        public static StopWatch Watch { get { return watch; } }
    }
}
