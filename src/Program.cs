/*
 * Starts the Windows Forms application. It fixes the main thread's culture to en-US and installs
 * handlers that exit the application on an unhandled exception. It then shows a splash dialog on a
 * second thread while the forms are created and the devices are refreshed, and finally runs the
 * main form's message loop. The forms and the splash are kept in public static fields so other
 * code can reach them.
 */
using System;
using System.Windows.Forms;
using CDCE949Project.Classes;
using System.Threading;
using System.Globalization;
namespace CDCE949Project
{
    public class Program
    {
        public static MainForm mainForm;
        public static WizardForm wizardForm;
        public static ProgrammingEVMForm programmingEVM;
        public static bool calculationStopped = false;
        public static string ProjectPath = Application.StartupPath;

        public static SplashScreen Splash;
        public static Thread SplashThread;

        [STAThread]
        private static void Main()
        {
            // With the culture fixed, number and date formatting on this thread does not depend on
            // the machine's regional settings.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // старт сплеш
            SplashThread = new Thread(new ThreadStart(ShowSplash));
            // The splash runs its own modal loop on that thread, so it can stay on screen while
            // the forms below are built.
            SplashThread.Start();

            programmingEVM = new ProgrammingEVMForm();
            mainForm = new MainForm();
            mainForm.devSelectForm = new DevSelectForm();
            MemoryComunications.RefreshDevices();
            wizardForm = new WizardForm();
            // This call blocks until the main form closes.
            Application.Run(mainForm);            
        }// Main
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception exc = e.Exception;
            // The message holds the exception text followed directly by its stack trace.
            MessageBox.Show(exc.Message + exc.StackTrace, exc.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            sender = null;
            Application.Exit();
        }//Application_ThreadException
        static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject != null)
            {
                Exception exc = (Exception)e.ExceptionObject;
                // Exceptions from other threads only close the application and show nothing.
                Application.Exit();
            }
        }//Application_UnhandledException

        // показать сплеш
        public static void ShowSplash()
        {
            Splash = new SplashScreen();
            // This call blocks the splash thread until the splash form is closed.
            Splash.ShowDialog();
        }

    }//Program
}
