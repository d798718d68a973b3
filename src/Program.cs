/*
 * Runs the main form inside a chain of exception handlers that all end in one routine. Exceptions
 * caught around the message loop, those on the UI thread and those that are otherwise unhandled
 * each reach HandleUnhandledException, which tries to file a critical notification, shows an error
 * box and ends the process with code 1. CurrentUser holds the logged-in associate and campus in
 * shared static fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Delphi.Configuration;
using Delphi.Tools;
using Delphi.Models.People;

namespace StatProgram
{
    public static class Program
    {
        /// <summary>
        /// Main returns this only when SubMain finishes without throwing.
        /// </summary>
        public static int returnCode = 0;

        [STAThread]
        public static int Main()
        {
            try
            {
                SubMain();
            }
            catch (Exception exc)
            {
                HandleUnhandledException(exc);
            }
            return returnCode;
        }

        public static void SubMain()
        {
            // Both handlers are attached before Application.Run so errors raised while the form
            // runs reach them.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnGuiUnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleUnhandledException(e.ExceptionObject);
        }

        static void OnGuiUnhandledException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            HandleUnhandledException(e.Exception);
        }

        private static void HandleUnhandledException(object o)
        {
            System.Exception e = o as System.Exception;
            try
            {
                // If o is not an Exception, e is null and this throws; the empty catch absorbs any
                // such failure, so the message box still shows.
                NotificationMessage nm = new NotificationMessage(NotificationPriority.Critical, 
                    typeof(System.Exception), e.GetBaseException(), "Stat Program Bug");
                NotificationTools.Notify(nm);
            }
            catch {}
            MessageBox.Show("An unexpected error has occurred.\nA report has been filed.\n" +
                    "If this continues to happen, please email \n\nbugs@statsupport.example\n\n" +
                    " so that we can fix the problem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            Environment.Exit(1);
        }
    }
    // class for storing the current user and campus information
    public static class CurrentUser
{
        /// <summary>
        /// The login form sets both fields.
        /// </summary>
        public static DelphiAssociate User = null;
        public static Delphi.Models.Campuses.Campus SelectedCampus = null;
    }
}
