// STAND-IN: replaces the logging library. Each Info/Error/Trace line is written with its time,
// level and source to the file that GetLog names, in the "Log" folder beside the program's Bin
// folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace Diagnostics.Logging.Applet
{
    public class Log
    {
        private SingleFileLoggingMethod m_method;

        internal Log(SingleFileLoggingMethod method)
        {
            m_method = method;
        }

        public void Info(string source, string message)
        {
            m_method.Write("INFO", source, message);
        }

        public void Error(string source, string message)
        {
            m_method.Write("ERROR", source, message);
        }

        public void Trace(string source, string message)
        {
            m_method.Write("TRACE", source, message);
        }
    }

    /// <summary>
    /// Appends the lines of one log to one file.
    /// </summary>
    public class SingleFileLoggingMethod
    {
        private string m_path;

        public SingleFileLoggingMethod(string path)
        {
            m_path = path;
        }

        public void Write(string level, string source, string message)
        {
            lock (this)
            {
                File.AppendAllText(m_path, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}{4}",
                    DateTime.Now, level, source, message, Environment.NewLine));
            }
        }
    }

    public class LogManager
    {
        private static readonly LogManager s_instance = new LogManager();
        private readonly Dictionary<string, string> m_properties = new Dictionary<string, string>();
        private readonly Dictionary<string, Log> m_logs = new Dictionary<string, Log>();

        public static LogManager Instance
        {
            get { return s_instance; }
        }

        public void SetBaseProperty(string name, string value)
        {
            m_properties[name] = value;
        }

        /// <summary>
        /// The log of that file name (the logFileExtension property is added to a name without
        /// one); the file starts with the application name and version.
        /// </summary>
        public Log GetLog(string fileName)
        {
            lock (m_logs)
            {
                Log log;
                if (!m_logs.TryGetValue(fileName, out log))
                {
                    string folder = Path.Combine(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).FullName, "Log");
                    Directory.CreateDirectory(folder);
                    string name = Path.HasExtension(fileName) ? fileName : fileName + "." + Property("logFileExtension");
                    log = new Log(new SingleFileLoggingMethod(Path.Combine(folder, name)));
                    log.Info(Property("instanceName"), Property("applicationName") + " " + Property("applicationVersion"));
                    m_logs.Add(fileName, log);
                }
                return log;
            }
        }

        private string Property(string name)
        {
            string value;
            return m_properties.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
