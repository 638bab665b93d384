/*
 * Defines a logging contract and its severity scale. ILogger offers five severities: Debug, Info,
 * Warning, Error and Critical. Each severity has the same eighteen overloads in the same order,
 * and the interface adds settable LogFile and LogLevel properties. The LogLevel enum gives the
 * values that property takes. Only declarations live here, so how messages are written, stored or
 * filtered is up to each implementation.
 */
namespace RaldeRio.Common.Logging
{
    /// <summary>
    /// Logging contract with one overload set per severity, mirroring the TextWriter Write
    /// overloads.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Both properties have setters, so a caller may change the file and the threshold on an
        /// existing logger instead of building a new one.
        /// </summary>
        string LogFile { get; set; }
        /// <summary>
        /// Messages below this level are dropped; Off drops them all.
        /// </summary>
        LogLevel LogLevel { get; set; }
        /// <summary>
        /// The Critical overloads come first, and each later severity repeats this list under its
        /// own method name. A new overload therefore has to be added to all five groups to keep
        /// them alike.
        /// </summary>
        void Critical(bool value);
        void Critical(decimal value);
        void Critical(double value);
        void Critical(char value);
        void Critical(char[] buffer);
        /// <summary>
        /// Writes count characters of buffer starting at index.
        /// </summary>
        void Critical(char[] buffer, int index, int count);
        void Critical(int value);
        void Critical(long value);
        /// <summary>
        /// Arguments with no closer overload, such as a DateTime or any class instance, bind here.
        /// </summary>
        void Critical(object value);
        void Critical(float value);
        /// <summary>
        /// Composite formatting as String.Format, with the params array taking any number of
        /// arguments.
        /// </summary>
        void Critical(string format, params object[] arg);
        /// <summary>
        /// The fixed-arity forms avoid allocating an array for up to four arguments.
        /// </summary>
        void Critical(string format, object arg0);
        /// <summary>
        /// A call such as Critical("{0} of {1}", done, total) with object arguments binds here
        /// rather than to the params form. Overload resolution prefers a match in normal form over
        /// one in expanded form.
        /// </summary>
        void Critical(string format, object arg0, object arg1);
        void Critical(string format, object arg0, object arg1, object arg2);
        void Critical(string format, object arg0, object arg1, object arg2, object arg3);
        /// <summary>
        /// A lone string argument binds here, not to the params format overload, because the format
        /// form would apply only in expanded form with zero arguments.
        /// </summary>
        void Critical(string value);
        void Critical(uint value);
        void Critical(ulong value);
        /// <summary>
        /// Debug matches LogLevel value 1, the lowest level other than Off.
        /// </summary>
        void Debug(bool value);
        void Debug(decimal value);
        void Debug(double value);
        void Debug(char value);
        void Debug(char[] buffer);
        void Debug(char[] buffer, int index, int count);
        void Debug(int value);
        void Debug(long value);
        void Debug(object value);
        void Debug(float value);
        void Debug(string format, params object[] arg);
        void Debug(string format, object arg0);
        void Debug(string format, object arg0, object arg1);
        void Debug(string format, object arg0, object arg1, object arg2);
        void Debug(string format, object arg0, object arg1, object arg2, object arg3);
        void Debug(string value);
        void Debug(uint value);
        void Debug(ulong value);
        void Error(bool value);
        void Error(decimal value);
        void Error(double value);
        void Error(char value);
        void Error(char[] buffer);
        void Error(char[] buffer, int index, int count);
        void Error(int value);
        void Error(long value);
        void Error(object value);
        void Error(float value);
        void Error(string format, params object[] arg);
        void Error(string format, object arg0);
        void Error(string format, object arg0, object arg1);
        void Error(string format, object arg0, object arg1, object arg2);
        void Error(string format, object arg0, object arg1, object arg2, object arg3);
        void Error(string value);
        void Error(uint value);
        void Error(ulong value);
        void Info(bool value);
        void Info(decimal value);
        void Info(double value);
        void Info(char value);
        void Info(char[] buffer);
        void Info(char[] buffer, int index, int count);
        void Info(int value);
        void Info(long value);
        void Info(object value);
        void Info(float value);
        void Info(string format, params object[] arg);
        void Info(string format, object arg0);
        void Info(string format, object arg0, object arg1);
        void Info(string format, object arg0, object arg1, object arg2);
        void Info(string format, object arg0, object arg1, object arg2, object arg3);
        void Info(string value);
        void Info(uint value);
        void Info(ulong value);
        void Warning(bool value);
        void Warning(decimal value);
        void Warning(double value);
        void Warning(char value);
        void Warning(char[] buffer);
        void Warning(char[] buffer, int index, int count);
        void Warning(int value);
        void Warning(long value);
        void Warning(object value);
        void Warning(float value);
        void Warning(string format, params object[] arg);
        void Warning(string format, object arg0);
        void Warning(string format, object arg0, object arg1);
        void Warning(string format, object arg0, object arg1, object arg2);
        void Warning(string format, object arg0, object arg1, object arg2, object arg3);
        void Warning(string value);
        void Warning(uint value);
        void Warning(ulong value);
    }

    /// <summary>
    /// Values rise with severity from Debug 1 to Critical 5, so levels can be compared numerically;
    /// Off is 0.
    /// </summary>
    public enum LogLevel { Off = 0, Debug = 1, Info = 2, Warning = 3, Error = 4, Critical = 5 }
}
