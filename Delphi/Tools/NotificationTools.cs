using System;
using System.IO;

namespace Delphi.Tools {
    public static class NotificationTools {
        /// <summary>
        /// Files the report: it is added to the bug log in the user's data folder.
        /// </summary>
        public static void Notify(NotificationMessage message) {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ExpansionStats");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "bugs.log"),
                DateTime.Now.ToString("s") + " [" + message.Priority + "] " + message.Subject + " (" + message.Type.FullName + ")" +
                Environment.NewLine + message.Exception + Environment.NewLine + Environment.NewLine);
        }
    }
}
