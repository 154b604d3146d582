using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Text;

namespace braleto.pa.flickr.Controller
{
    /// <summary>
    /// Exception controller klasse.
    /// </summary>
    /// <remarks>
    /// Events worden weggeschreven in de eventlog van windows.
    /// </remarks>
    public class ExceptionController
    {
        private const string CSource = "Archive2Flickr";

        /// <summary>
        /// Constructor, maakt de eventlog source aan indien deze nog niet bestaat.
        /// </summary>
        public ExceptionController()
        {
            // Writing entries needs a registered source, so it is created before any other method
            // runs. An empty log name registers it under the Application log.
            if (!EventLog.SourceExists(CSource))
            {
                EventLog.CreateEventSource(CSource, string.Empty);
            }
        }

        /// <summary>
        /// Start functie.
        /// </summary>
        public void Start()
        {
            EventLog.WriteEntry(CSource, string.Format("Archive2Flickr gestart ({0})", Assembly.GetExecutingAssembly().GetName().Version.ToString(3)), EventLogEntryType.Information);
        }

        /// <summary>
        /// Schrijft in eventlog
        /// controle is application event logging kan werken
        /// </summary>
        public void Stop()
        {
            EventLog.WriteEntry(CSource, "Archive2Flickr gestopt", EventLogEntryType.Information);
        }

        public void Log(Exception exception)
        {
            // Writes the same entry as the two-argument overload, with an empty message.
            Log(exception, string.Empty);
        }

        /// <summary>
        /// Schrijft de exceptie en de inner excepties weg in de eventlog.
        /// </summary>
        /// <param name="exception">Geeft type exception</param>
        /// <param name="message">Message</param>
        public void Log(Exception exception, string message, bool stop = false)
        {
            // build message....
            StringBuilder sb = new StringBuilder();
            // The caller's message, when given, comes first.
            if (!string.IsNullOrEmpty(message))
                sb.AppendLine(message);
            // Each exception takes four lines: a header, then tab-indented type name, message and
            // stack trace.
            sb.AppendLine("Exception:");
            sb.AppendLine('\t' + exception.GetType().Name);
            sb.AppendLine('\t' + exception.Message);
            // StackTrace is null for an exception that was never thrown, and the line then holds
            // only the tab.
            sb.AppendLine('\t' + exception.StackTrace);
            Exception iexception = exception.InnerException;
            // Walks the whole inner chain, outermost first, until InnerException is null, so a
            // wrapped root cause still reaches the log.
            while (iexception != null)
            {
                sb.AppendLine("Inner Exception:");
                sb.AppendLine('\t' + iexception.GetType().Name);
                sb.AppendLine('\t' + iexception.Message);
                sb.AppendLine('\t' + iexception.StackTrace);
                iexception = iexception.InnerException;
            }
            EventLog.WriteEntry(CSource, sb.ToString(), EventLogEntryType.Error);
        }

        /// <summary>
        /// Logt zonder exceptie...
        /// </summary>
        /// <param name="errorMsg">Eventlog message</param>
        /// <param name="dlgMessage">Message in de message box</param>
        /// <param name="stop">Toont de message box</param>
        public void LogErrorMsg(string errorMsg, string dlgMessage, bool stop = false)
        {
            EventLog.WriteEntry(CSource, errorMsg, EventLogEntryType.Error);
            // The event log entry is always written; the dialog appears only when dlgMessage is
            // non-empty and stop is true.
            if (dlgMessage != string.Empty)
            {
                if (stop)
                {
                    MessageBox.Show(dlgMessage + Environment.NewLine + "Zie Windows Eventlog voor details");
                }
            }
        }

        /// <summary>
        /// Log a message.
        /// </summary>
        /// <param name="sender">Gets the sender name automatically...</param>
        /// <param name="process">Geef een string met de process waarin er gelogged wordt.</param>
        /// <param name="message">Geef de message die gelogged moet worden.</param>
        public void Trace( object sender, string process, string message)
        {
            // A null sender is logged as "-", giving for example "Trace -.Upload: done".
            LogFmt("Trace {0}.{1}: {2}", new object[] { sender == null ? "-" : sender.GetType().Name, process, message }); 
        }

        /// <summary>
        /// Write en entry to the eventlog while using a format string
        /// </summary>
        /// <param name="formatString">Format string</param>
        /// <param name="formatParams">Format parameters</param>
        internal void LogFmt(string formatString, params object[] formatParams)
        {
            // Braces in formatString must be escaped, and string.Format throws FormatException for
            // a placeholder index beyond formatParams. Text passed as a parameter, as Trace does,
            // may contain braces.
            string entry = string.Format(formatString, formatParams);
            EventLog.WriteEntry(CSource, entry, EventLogEntryType.Information); 
        }
    }
}
