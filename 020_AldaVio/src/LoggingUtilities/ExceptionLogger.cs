using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;

namespace LoggingUtilities
{
    /// <summary>
    /// One place an exception report goes to.
    /// </summary>
    public abstract class LoggerBase
    {
        public abstract void Log(string report);
    }

    /// <summary>
    /// Catches the exceptions the window thread does not handle and hands a report of each, with
    /// ExtraInfo, to every logger added.
    /// </summary>
    public class ExceptionLogger
    {
        readonly List<LoggerBase> loggers = new List<LoggerBase>();

        public ExceptionLogger()
        {
            Application.ThreadException += OnThreadException;
        }

        /// <summary>
        /// Written into every report (Program puts the edition here).
        /// </summary>
        public string ExtraInfo { get; set; }

        public void AddLogger(LoggerBase logger)
        {
            loggers.Add(logger);
        }

        void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogException(e.Exception);
        }

        public void LogException(Exception ex)
        {
            string report = string.Format("{0} {1} {2}{3}{4}", DateTime.Now, Environment.UserName, ExtraInfo, Environment.NewLine, ex);
            foreach (LoggerBase logger in loggers)
            {
                // One logger failing must not keep the report from the others.
                try { logger.Log(report); }
                catch (Exception) { }
            }
        }
    }

    /// <summary>
    /// Appends each report to a text file.
    /// </summary>
    public class TextFileLogger : LoggerBase
    {
        public TextFileLogger(string fileName, string directory)
        {
            FilePath = Path.Combine(directory, fileName);
        }

        public string FilePath { get; private set; }

        public override void Log(string report)
        {
            File.AppendAllText(FilePath, report + Environment.NewLine + Environment.NewLine);
        }
    }

    /// <summary>
    /// Shows each report in a window, naming the log file it is kept in.
    /// </summary>
    public class WindowLogger : LoggerBase
    {
        public WindowLogger(string fileName, string directory)
        {
            FilePath = Path.Combine(directory, fileName);
        }

        public string FilePath { get; private set; }

        public override void Log(string report)
        {
            MessageBox.Show(report + Environment.NewLine + Environment.NewLine + FilePath, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Mails each report. The mail server is the one the application setting
    /// "LoggingUtilities.EmailServer" names; with none set (the default), nothing is sent.
    /// </summary>
    public class EmailLogger : LoggerBase
    {
        public string EmailFrom { get; set; }
        public string EmailServer { get; set; }
        public string EmailTo { get; set; }
        public NetworkCredential Credential { get; set; }

        public override void Log(string report)
        {
            string server = ConfigurationManager.AppSettings["LoggingUtilities.EmailServer"];
            if (string.IsNullOrEmpty(server))
                return;
            SmtpClient client = new SmtpClient(server);
            client.Credentials = Credential;
            client.Send(EmailFrom, EmailTo, Application.ProductName, report);
        }
    }
}
