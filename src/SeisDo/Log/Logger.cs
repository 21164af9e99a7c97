using System;

namespace SeisDo.Log
{
    /// <summary>
    /// 日志: writes errors to the console as "Error:" lines, like the viewer's own.
    /// </summary>
    public static class Logger
    {
        public static void Error(string message)
        {
            Console.WriteLine("Error:" + message);
        }
    }
}
