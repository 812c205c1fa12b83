/*
 * Writes messages to three log4net loggers named Info, Error and Trace, each fetched once into a
 * static field. info and trace log at Info level on their own loggers, while error prefixes the
 * message with the calling class and method found on the stack.
 */
using log4net;

namespace PrintSystem.AppCode.Log
{
    /// <summary>
    /// LogHelper 日志输出类
    /// </summary>
    public class LogHelper
    {
        private static readonly ILog logInfo = log4net.LogManager.GetLogger("Info");
        private static readonly ILog logError = log4net.LogManager.GetLogger("Error");
        private static readonly ILog logTrace = log4net.LogManager.GetLogger("Trace");

        /// <summary>
        /// 日志消息级别：Info
        /// </summary>
        public static void info(string msg)
        {
            logInfo.Info(msg);
        }
        
        /// <summary>
        /// 日志消息级别：Error
        /// </summary>
        public static void error(string msg)
        {

            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
            // Frame 0 is error itself, so frame 1 is the method that called it, e.g. EntityToXml
            // when XmlHelper logs a failure.
            System.Diagnostics.StackFrame sf = st.GetFrame(1);
            System.Reflection.MethodBase mb = sf.GetMethod();
            logError.Error("类名:" + mb.ReflectedType.Name + " 方法名:" + mb.Name + " 信息:" + msg);
        }

        /// <summary>
        /// 日志消息级别：Trace
        /// </summary>
        public static void trace(string msg)
        {
            logTrace.Info(msg);
        }
    }
}
