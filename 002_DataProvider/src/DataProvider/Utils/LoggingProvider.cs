/*
 * Writes an error message, then the exception's text on a new line, to standard error.
 */
using System;
namespace DalnoTec.Dictionary.Utils
{
    /// <summary>
    /// 日志记录，写到标准错误
    /// </summary>
    public class LoggingProvider
    {
        public void Error(string message, Exception ex)
        {
            Console.Error.WriteLine(message + Environment.NewLine + ex);
        }
    }
}
