/*
 * Logs scoped timings to a Microsoft or Serilog logger. Construction logs a start line, each Trace
 * call ends the open sub-step with its elapsed time and starts a new one, and Dispose ends any
 * open sub-step and logs the total. Sub-step times come from one stopwatch that restarts only when
 * a sub-step ends, while the total uses the construction timestamp. LoggerExtensions builds
 * tracers whose message defaults to the calling member's name. Nothing is locked, so one instance
 * serves one flow of calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Internal;
using Serilog.Events;

namespace Melvato.Lib;

public class Tracer : IDisposable
{
    private readonly ILogger _logger;
    private readonly string _message;
    private readonly LogLevel _level;
    private readonly DateTimeOffset _startTime = DateTimeOffset.UtcNow;
    /// <summary>
    /// The stopwatch starts in the constructor and restarts only in EndLastTrace, so the first
    /// sub-step's time counts from construction: built at 0ms, Trace("A") at 5ms and Trace("B") at
    /// 12ms logs A as 12ms, and B is then timed from 12ms.
    /// </summary>
    private readonly Stopwatch _watch;
    /// <summary>
    /// Holds the open sub-step's text; null means no sub-step is open, which is the state
    /// EndLastTrace checks and then restores.
    /// </summary>
    private string _lastTrace;
    private string _prefix;

    public Tracer(ILogger logger, LogLevel level, string format, string prefix = "", params object[] args)
    {
        _logger = logger;
        _level = level;
        _watch = new Stopwatch();
        _watch.Start();
        // string.Format runs even with no args, so a literal { or } in format must be doubled or
        // it throws FormatException.
        _message = string.Format(format, args);
        _prefix = prefix;
        _logger.Log<FormattedLogValues>(
            _level,
            0,
            new FormattedLogValues($"{_prefix}>>> \"{_message}\" Started: {DateTimeOffset.UtcNow}"),
            null,
            MessageFormatter);
    }

    public void Trace(string format, params object[] args)
    {
        EndLastTrace();
        _lastTrace = string.Format(format, args);
        _logger.Log<FormattedLogValues>(
            _level,
            0,
            new FormattedLogValues($"{_prefix}\t>>> \"{_lastTrace}\" Started: {DateTimeOffset.UtcNow}ms"),
            null,
            MessageFormatter);
    }

    private void EndLastTrace()
    {
        if (_lastTrace != null)
        {
            _logger.Log<FormattedLogValues>(
                _level,
                0,
                new FormattedLogValues($"{_prefix}\t<<< \"{_lastTrace}\" Elapsed: {_watch.ElapsedMilliseconds}ms"),
                null,
                MessageFormatter);
            _lastTrace = null;
            _watch.Restart();
        }
    }

    public void Dispose()
    {
        EndLastTrace();
        _watch.Stop();
        _logger.Log<FormattedLogValues>(
            _level,
            0,
            new FormattedLogValues($"{_prefix}<<< \"{_message}\" Total Elapsed: {(DateTimeOffset.UtcNow - _startTime).TotalMilliseconds}ms"),
            null,
            MessageFormatter);
    }

    private static readonly Func<object, Exception, string> _messageFormatter = MessageFormatter;
    
    /// <summary>
    /// Every Log call here passes a null exception, so the formatter only returns the text already
    /// built into the state.
    /// </summary>
    private static string MessageFormatter(object state, Exception error)
    {
        return state.ToString();
    }
    
}
public class SerilogTracer : IDisposable
{
    private readonly Serilog.ILogger _logger;
    private readonly string _message;
    private readonly LogEventLevel _level;
    private readonly DateTimeOffset _startTime = DateTimeOffset.UtcNow;
    private readonly Stopwatch _watch;
    private string _lastTrace;
    private string _prefix;

    public SerilogTracer(Serilog.ILogger logger, LogEventLevel level, string format, string prefix = "", params object[] args)
    {
        _logger = logger;
        _level = level;
        _watch = new Stopwatch();
        _watch.Start();
        _message = string.Format(format, args);
        _prefix = prefix;
        // The prefix is joined into the Serilog message template, while the message and time are
        // passed as the Trace and Time property values.
        _logger.Write(_level, _prefix + ">>> \"{Trace}\" Started: {Time}", _message, DateTimeOffset.UtcNow);
    }

    public void Trace(string format, params object[] args)
    {
        EndLastTrace();
        _lastTrace = string.Format(format, args);
        _logger.Write(
            _level,
            _prefix + "\t>>> \"{SubTrace}\" Started: {Time}", _lastTrace,DateTimeOffset.UtcNow);
    }

    private void EndLastTrace()
    {
        if (_lastTrace != null)
        {
            _logger.Write(
                _level,
                _prefix + "\t<<< \"{SubTrace}\" Elapsed: {Time}ms",
                _lastTrace,
               _watch.ElapsedMilliseconds);
            _lastTrace = null;
            _watch.Restart();
        }
    }

    public void Dispose()
    {
        EndLastTrace();
        _watch.Stop();
        _logger.Write(
            _level,
            _prefix +"<<< \"{Trace}\" Elapsed: {Time}ms",
            _message,
            (DateTimeOffset.UtcNow - _startTime).TotalMilliseconds);
    }
}
public static class LoggerExtensions
{
    /// <summary>
    /// CallerMemberName fills methodName, and that becomes the format string, so calling
    /// logger.Tracer() inside a method logs that method's name at Trace level.
    /// </summary>
    public static Tracer Tracer(this ILogger logger,
        LogLevel level = LogLevel.Trace,
        string? prefix = null,
        [CallerMemberName] string? methodName = "")
    {
        return new Tracer(logger, level, methodName, prefix);
    }

    /// <summary>
    /// This overload is chosen when the first argument is a string, because a string can't bind to
    /// LogLevel; the level is always Trace.
    /// </summary>
    public static Tracer Tracer(this ILogger logger, string format, string? prefix = null, params object[] args)
    {
        return new Tracer(logger, LogLevel.Trace, format, prefix, args);
    }

    public static SerilogTracer Tracer(this Serilog.ILogger logger,
        LogEventLevel level = LogEventLevel.Verbose,
        string? prefix = null,
        [CallerMemberName] string? methodName = "")
    {
        return new SerilogTracer(logger, level, methodName, prefix);
    }

    public static SerilogTracer Tracer(this Serilog.ILogger logger, string format, string? prefix = null, params object[] args)
    {
        return new SerilogTracer(logger, LogEventLevel.Verbose, format, prefix, args);
    }

}
