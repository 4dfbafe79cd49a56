/*
 * Static entry point for logging: one shared LoggingProvider is created with the class, and every
 * Error call is forwarded to it.
 */
using System;
namespace DalnoTec.Dictionary.Utils
{
    /// <summary>
    /// 日志服务
    /// </summary>
    public static class LoggingService
    {
        private static readonly LoggingProvider _provider = new LoggingProvider();

        public static LoggingProvider Provider
        {
            get { return _provider; }
        }

        public static void Error(string message, Exception ex)
        {
            Provider.Error(message, ex);
        }
    }
}
