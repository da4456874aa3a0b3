/*
 * Logger provider whose loggers report every log level as enabled but write nothing, so anything
 * logged through them is discarded.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Prirerix.Common.DataAccess.EntityFramework.LoggerProviders
{
    public class PrirerixDbContextLoggerProvider : ILoggerProvider
    {
        public ILogger CreateLogger(string categoryName)
        {
            // Returns a new logger on each call and ignores the category; the loggers hold no
            // state, so they all behave alike.
            return new PrirerixDbContexLogger();

        }

        public void Dispose()
        {
        }

        private class PrirerixDbContexLogger : ILogger
        {
            public bool IsEnabled(LogLevel logLevel)
            {
                return true;
            }

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
            }

            public IDisposable BeginScope<TState>(TState state)
            {
                // No scope is created; callers get null instead of a disposable.
                return null;
            }
        }
    }
}
