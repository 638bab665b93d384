/*
 * Appends one text line per log call to a file, keeping only messages at or above a configured
 * level. Each public overload turns its argument into a string and passes it, with a fixed level,
 * to WriteLine. WriteLine stamps the line with the time, the level and the name of the method that
 * called the logger. The caller's name is found by walking a fixed number of stack frames, so the
 * call chain from a public method through WriteLine to methodName must keep its depth.
 */
using System;

namespace RaldeRio.Common.Logging
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// The Debug, Info, Warning, Error and Critical groups repeat the same overload set. A new
    /// overload must call WriteLine directly, or the stack depth used by methodName shifts.
    /// </summary>
    public class Logger : ILogger
    {
        /// <summary>
        /// Backing field for LogFile. It holds the path exactly as given, and nothing checks it
        /// until the first write.
        /// </summary>
        string logfile;

        public Logger(string logFile, LogLevel logLevel)
        {
            LogFile = logFile;
            LogLevel = logLevel;
        }

        /// <summary>
        /// This is the minimum level written. It can be changed at any time, and the next WriteLine
        /// applies it at once.
        /// </summary>
        public LogLevel LogLevel { get; set; }

        /// <summary>
        /// Reading the path has a side effect. If the file does not exist yet, its directory is
        /// created, so the first write succeeds even in a new folder.
        /// </summary>
        public string LogFile
        {
            get
            {
                try
                {
                    var fi = new FileInfo(logfile);
                    // A null or invalid path makes FileInfo throw, and the catch passes the
                    // exception straight on to the caller. The failure therefore shows up on the
                    // first logged message, not in the constructor.
                    if (!fi.Exists) Directory.CreateDirectory(fi.DirectoryName);                 

                    return logfile;
                }
                catch
                {
                    throw;
                }
            }
            set { logfile = value; }
        }
        #region methods
        
        /// <summary>
        /// Every public overload ends here. The text has already been built by then, so formatting
        /// costs are paid even for messages that get filtered out.
        /// </summary>
        private void WriteLine(string text, LogLevel level)
        {
            // Off is checked first so that it silences every level, whatever its place in the
            // comparison below.
            if (LogLevel == LogLevel.Off) return;
            // The comparison uses the enum's underlying values. A message is kept when its level
            // is equal to or greater than LogLevel, so with LogLevel set to Warning, Info is
            // dropped and Error is written.
            if (level < LogLevel) return;

            // Null text becomes an empty line rather than failing on the Replace below.
            if (text == null) text = "";
            var date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The level name is wrapped in angle brackets and padded to 10 characters, so "<Info>"
            // gets four trailing spaces and the later columns line up.
            var lev = string.Format("<{0}>", level).PadRight(10);
            var method = methodName();
            // A tab is added after each newline, so the continuation lines of a multi-line message
            // are indented under its header line.
            var txt = text.Replace("\n", "\n\t");

            // Each line has the form date, level, [method] and text, and ends with CRLF whatever
            // the platform's default newline is.
            string output = string.Format("{0} {1} [{2}] {3}\r\n", date, lev, method, txt);
                                                     
            // Each call opens, appends to and closes the file. Nothing stays open between
            // messages, at the cost of one file open per line.
            File.AppendAllText(LogFile, output);
        }

        /// <summary>
        /// Frame 0 is this method, 1 is WriteLine, 2 is the public overload such as Debug(int), and
        /// 3 is the code that called the logger. Its method name is returned without the type name.
        /// </summary>
        private string methodName()
        {
            var stackTrace = new StackTrace();
            // If the stack is shallower than four frames, GetFrame returns null and the next line
            // throws.
            StackFrame stackFrame = stackTrace.GetFrame(3);
            MethodBase methodBase = stackFrame.GetMethod();           
            return methodBase.Name;
        }

        #endregion//methods

        #region Debug


        /// <summary>
        /// Value overloads use the type's own ToString, so numbers such as double and decimal are
        /// formatted with the current culture.
        /// </summary>
        public void Debug(bool value)
        {
            WriteLine(value.ToString(), LogLevel.Debug);
        }



        public void Debug(decimal value)
        {
            WriteLine(value.ToString(), LogLevel.Debug);
        }

        public void Debug(double value)
        {
            WriteLine(value.ToString(), LogLevel.Debug);
        }

        public void Debug(float value)
        {
            WriteLine(value.ToString(), LogLevel.Debug);
        }

        public void Debug(char value)
        {
            WriteLine(value.ToString(), LogLevel.Debug);
        }

        /// <summary>
        /// A null array gives an empty string from the string constructor, so the logged line has
        /// no text.
        /// </summary>
        public void Debug(char[] buffer)
        {
            WriteLine(new string(buffer), LogLevel.Debug);
        }
        public void Debug(int value)
        {
            WriteLine(value.ToString(), LogLevel.Debug);
        }

        public void Debug(long value)
        {
            WriteLine(value.ToString(), LogLevel.Debug);
        }

        /// <summary>
        /// Convert.ToString maps a null object to an empty string, so a null argument still writes
        /// a line.
        /// </summary>
        public void Debug(object value)
        {
            WriteLine(Convert.ToString(value), LogLevel.Debug);
        }
        public void Debug(string value)
        {
            WriteLine(value, LogLevel.Debug);
        }
        public void Debug(uint value)
        {
            WriteLine(value.ToString(), LogLevel.Debug);
        }

        public void Debug(ulong value)
        {
            WriteLine(value.ToString(), LogLevel.Debug);
        }

        /// <summary>
        /// The format string follows string.Format rules. A brace with no matching argument throws
        /// FormatException, and that exception reaches the caller instead of being logged.
        /// </summary>
        public void Debug(string format, object arg0)
        {
            WriteLine(string.Format(format, arg0), LogLevel.Debug);
        }

        /// <summary>
        /// The compiler picks this overload only when no fixed-count overload fits, for example
        /// with five or more arguments or when an array is passed.
        /// </summary>
        public void Debug(string format, params object[] arg)
        {
            WriteLine(string.Format(format, arg), LogLevel.Debug);
        }

        /// <summary>
        /// The index and count are checked by the string constructor. Taking 3 characters from
        /// index 2 of a 4-character buffer throws ArgumentOutOfRangeException.
        /// </summary>
        public void Debug(char[] buffer, int index, int count)
        {
            WriteLine(new string(buffer, index, count), LogLevel.Debug);
        }
        public void Debug(string format, object arg0, object arg1)
        {
            WriteLine(string.Format(format, arg0, arg1), LogLevel.Debug);
        }

        public void Debug(string format, object arg0, object arg1, object arg2)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2), LogLevel.Debug);
        }

        public void Debug(string format, object arg0, object arg1, object arg2, object arg3)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2, arg3), LogLevel.Debug);
        }

        #endregion//Debug

        #region Info


        /// <summary>
        /// Same overload set as Debug, written at Info level. It is filtered out when LogLevel is
        /// above Info.
        /// </summary>
        public void Info(bool value)
        {
            WriteLine(value.ToString(), LogLevel.Info);
        }



        public void Info(decimal value)
        {
            WriteLine(value.ToString(), LogLevel.Info);
        }

        public void Info(double value)
        {
            WriteLine(value.ToString(), LogLevel.Info);
        }

        public void Info(float value)
        {
            WriteLine(value.ToString(), LogLevel.Info);
        }

        public void Info(char value)
        {
            WriteLine(value.ToString(), LogLevel.Info);
        }

        public void Info(char[] buffer)
        {
            WriteLine(new string(buffer), LogLevel.Info);
        }
        public void Info(int value)
        {
            WriteLine(value.ToString(), LogLevel.Info);
        }

        public void Info(long value)
        {
            WriteLine(value.ToString(), LogLevel.Info);
        }

        public void Info(object value)
        {
            WriteLine(Convert.ToString(value), LogLevel.Info);
        }
        public void Info(string value)
        {
            WriteLine(value, LogLevel.Info);
        }
        public void Info(uint value)
        {
            WriteLine(value.ToString(), LogLevel.Info);
        }

        public void Info(ulong value)
        {
            WriteLine(value.ToString(), LogLevel.Info);
        }

        public void Info(string format, object arg0)
        {
            WriteLine(string.Format(format, arg0), LogLevel.Info);
        }

        public void Info(string format, params object[] arg)
        {
            WriteLine(string.Format(format, arg), LogLevel.Info);
        }
        public void Info(char[] buffer, int index, int count)
        {
            WriteLine(new string(buffer, index, count), LogLevel.Info);
        }
        public void Info(string format, object arg0, object arg1)
        {
            WriteLine(string.Format(format, arg0, arg1), LogLevel.Info);
        }

        public void Info(string format, object arg0, object arg1, object arg2)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2), LogLevel.Info);
        }

        public void Info(string format, object arg0, object arg1, object arg2, object arg3)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2, arg3), LogLevel.Info);
        }
        #endregion//Info

        #region Warning


        /// <summary>
        /// Same overload set at Warning level. With LogLevel set to Warning, this group and the
        /// ones after it are written.
        /// </summary>
        public void Warning(bool value)
        {
            WriteLine(value.ToString(), LogLevel.Warning);
        }



        public void Warning(decimal value)
        {
            WriteLine(value.ToString(), LogLevel.Warning);
        }

        public void Warning(double value)
        {
            WriteLine(value.ToString(), LogLevel.Warning);
        }

        public void Warning(float value)
        {
            WriteLine(value.ToString(), LogLevel.Warning);
        }

        public void Warning(char value)
        {
            WriteLine(value.ToString(), LogLevel.Warning);
        }

        public void Warning(char[] buffer)
        {
            WriteLine(new string(buffer), LogLevel.Warning);
        }
        public void Warning(int value)
        {
            WriteLine(value.ToString(), LogLevel.Warning);
        }

        public void Warning(long value)
        {
            WriteLine(value.ToString(), LogLevel.Warning);
        }

        public void Warning(object value)
        {
            WriteLine(Convert.ToString(value), LogLevel.Warning);
        }
        public void Warning(string value)
        {
            WriteLine(value, LogLevel.Warning);
        }
        public void Warning(uint value)
        {
            WriteLine(value.ToString(), LogLevel.Warning);
        }

        public void Warning(ulong value)
        {
            WriteLine(value.ToString(), LogLevel.Warning);
        }

        public void Warning(string format, object arg0)
        {
            WriteLine(string.Format(format, arg0), LogLevel.Warning);
        }

        public void Warning(string format, params object[] arg)
        {
            WriteLine(string.Format(format, arg), LogLevel.Warning);
        }

        public void Warning(char[] buffer, int index, int count)
        {
            WriteLine(new string(buffer, index, count), LogLevel.Warning);
        }
        public void Warning(string format, object arg0, object arg1)
        {
            WriteLine(string.Format(format, arg0, arg1), LogLevel.Warning);
        }

        public void Warning(string format, object arg0, object arg1, object arg2)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2), LogLevel.Warning);
        }

        public void Warning(string format, object arg0, object arg1, object arg2, object arg3)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2, arg3), LogLevel.Warning);
        }

        #endregion//Warning

        #region Error


        /// <summary>
        /// Same overload set at Error level.
        /// </summary>
        public void Error(bool value)
        {
            WriteLine(value.ToString(), LogLevel.Error);
        }



        public void Error(decimal value)
        {
            WriteLine(value.ToString(), LogLevel.Error);
        }

        public void Error(double value)
        {
            WriteLine(value.ToString(), LogLevel.Error);
        }

        public void Error(float value)
        {
            WriteLine(value.ToString(), LogLevel.Error);
        }

        public void Error(char value)
        {
            WriteLine(value.ToString(), LogLevel.Error);
        }

        public void Error(char[] buffer)
        {
            WriteLine(new string(buffer), LogLevel.Error);
        }
        public void Error(int value)
        {
            WriteLine(value.ToString(), LogLevel.Error);
        }

        public void Error(long value)
        {
            WriteLine(value.ToString(), LogLevel.Error);
        }

        public void Error(object value)
        {
            WriteLine(Convert.ToString(value), LogLevel.Error);
        }
        public void Error(string value)
        {
            WriteLine(value, LogLevel.Error);
        }
        public void Error(uint value)
        {
            WriteLine(value.ToString(), LogLevel.Error);
        }

        public void Error(ulong value)
        {
            WriteLine(value.ToString(), LogLevel.Error);
        }

        public void Error(string format, object arg0)
        {
            WriteLine(string.Format(format, arg0), LogLevel.Error);
        }

        public void Error(string format, params object[] arg)
        {
            WriteLine(string.Format(format, arg), LogLevel.Error);
        }


        public void Error(char[] buffer, int index, int count)
        {
            WriteLine(new string(buffer, index, count), LogLevel.Error);
        }

        public void Error(string format, object arg0, object arg1)
        {
            WriteLine(string.Format(format, arg0, arg1), LogLevel.Error);
        }

        public void Error(string format, object arg0, object arg1, object arg2)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2), LogLevel.Error);
        }

        public void Error(string format, object arg0, object arg1, object arg2, object arg3)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2, arg3), LogLevel.Error);
        }

        #endregion//Error

        #region Critical

        /// <summary>
        /// Same overload set at Critical level. Only Off, or a configured level compared above
        /// Critical, keeps these out.
        /// </summary>
        public void Critical(bool value)
        {
            WriteLine(value.ToString(), LogLevel.Critical);
        }
        public void Critical(decimal value)
        {
            WriteLine(value.ToString(), LogLevel.Critical);
        }

        public void Critical(double value)
        {
            WriteLine(value.ToString(), LogLevel.Critical);
        }

        public void Critical(float value)
        {
            WriteLine(value.ToString(), LogLevel.Critical);
        }

        public void Critical(char value)
        {
            WriteLine(value.ToString(), LogLevel.Critical);
        }

        public void Critical(char[] buffer)
        {
            WriteLine(new string(buffer), LogLevel.Critical);
        }
        public void Critical(int value)
        {
            WriteLine(value.ToString(), LogLevel.Critical);
        }

        public void Critical(long value)
        {
            WriteLine(value.ToString(), LogLevel.Critical);
        }

        public void Critical(object value)
        {
            WriteLine(Convert.ToString(value), LogLevel.Critical);
        }
        public void Critical(string value)
        {
            WriteLine(value, LogLevel.Critical);
        }
        public void Critical(uint value)
        {
            WriteLine(value.ToString(), LogLevel.Critical);
        }

        public void Critical(ulong value)
        {
            WriteLine(value.ToString(), LogLevel.Critical);
        }

        public void Critical(string format, object arg0)
        {
            WriteLine(string.Format(format, arg0), LogLevel.Critical);
        }

        public void Critical(string format, params object[] arg)
        {
            WriteLine(string.Format(format, arg), LogLevel.Critical);
        }

        public void Critical(char[] buffer, int index, int count)
        {
            WriteLine(new string(buffer, index, count), LogLevel.Critical);
        }
        public void Critical(string format, object arg0, object arg1)
        {
            WriteLine(string.Format(format, arg0, arg1), LogLevel.Critical);
        }

        public void Critical(string format, object arg0, object arg1, object arg2)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2), LogLevel.Critical);
        }

        /// <summary>
        /// The fixed arity stops at four arguments. More than that go through the params overload.
        /// </summary>
        public void Critical(string format, object arg0, object arg1, object arg2, object arg3)
        {
            WriteLine(string.Format(format, arg0, arg1, arg2, arg3), LogLevel.Critical);
        }

        #endregion//Critical

    }
}
