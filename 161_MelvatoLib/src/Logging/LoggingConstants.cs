/*
 * Category name constants for metrics and perf-tracer logging.
 */
namespace Melvato.Lib.Logging
{
    public static class LoggingConstants
    {
        public const string MetricsCategoryName = "Metrics";
        public const string PerfTracersCategoryName = "PerfTracers";
    }
}
