/*
 * Decides at startup whether to check the licence online, then runs either the activation form or
 * the login form as the main window. The licence fields come from settings.ini in the current
 * directory. The outcome is stored in the static licence flags of the core Main class for the rest
 * of the program.
 */
using bridge.Auth;
using nortatra.Core;
using nortatra.Core.Class;
using nortatra.Data;
using System;
using System.Windows.Forms;
using Support = nortatra.Core.Class.Support;

namespace nortatra.frontend
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Add global exception handler
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(GlobalExceptionHandler);
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // All three values come from the same section, and TS is expected to hold a DateTime
            // tick count.
            String sEmail = IniFileManager.IniReadValue(System.Environment.CurrentDirectory + "\\settings.ini", "Settings", "EMAIL");
            String sKey = IniFileManager.IniReadValue(System.Environment.CurrentDirectory + "\\settings.ini", "Settings", "KEY");
            String sTs = IniFileManager.IniReadValue(System.Environment.CurrentDirectory + "\\settings.ini", "Settings", "TS");
            nortatra.Core.Class.Main.gs_Licence_Type_XL = false;
            nortatra.Core.Class.Main.gs_Licence_Status = false;
            // Starting from twenty days ago means a missing TS always forces the online check
            // below.
            System.DateTime t = System.DateTime.Now.AddDays(-20);
            if (!string.IsNullOrEmpty(sTs))
            {
                t = new System.DateTime(Convert.ToInt64(sTs));
            }

            // The online check runs only when the stored time is at least ten days old. For
            // example, a TS from 4 days ago puts t+10 six days ahead, so the key is accepted
            // without calling checkKey.
            if ((t.AddDays(10) <= System.DateTime.Now))
            {
                // Blocks the UI thread until the asynchronous key check returns.
                Support.AppKey appkey = Support.checkKey(sKey, sEmail).GetAwaiter().GetResult();
                if (appkey.Status == false)
                {
                    Application.Run(new nortatra.frontend.Forms.Activate());
                }
                else
                {
                    nortatra.Core.Class.Main.gs_Licence_Status = true;
                    Application.Run(new login());
                }
            }
            else
            {
                nortatra.Core.Class.Main.gs_Licence_Status = true;
                Application.Run(new login());
            }
            
        }
        
        /// <summary>
        /// Global exception handler for unhandled exceptions
        /// </summary>
        private static void GlobalExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // Only logs the exception; the process still ends after this handler returns.
            Exception unhandledException = (Exception)e.ExceptionObject;
            
            // Log the error
            Support.LogError(unhandledException);
        }
    }
}
