using System;
using System.Text;

namespace FENVITIA.mUtils
{
    /// <summary>
    /// The communication log: every frame sent and received. The progress dialog's workers write
    /// to it too, so each access is locked.
    /// </summary>
    public static class CommLog
    {
        private static readonly StringBuilder log = new StringBuilder();

        /// <summary>
        /// All the text so far.
        /// </summary>
        public static String Log
        {
            get { lock (log) return log.ToString(); }
        }

        public static void Append(String text)
        {
            lock (log) log.Append(text);
        }

        public static void AppendLine()
        {
            lock (log) log.AppendLine();
        }

        public static void AppendLine(String text)
        {
            lock (log) log.AppendLine(text);
        }
    }
}
