/*
 * Starts the viewer. It sets Windows Forms rendering defaults and warns if the registry does not
 * report a recent enough DirectX, but starts anyway. It then hooks a handler for unhandled
 * UI-thread exceptions, creates the viewer window and hands it the first command-line argument as
 * its initial scene file. Finally it loads settings and folders and runs the message loop.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZalroFen
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // This check only shows a warning; startup goes on whatever the result.
            if (!HasValidDirectXVersion())
            {
                MessageBox.Show("Microsoft DirectX 9.0c or later is required for the Scenario 3D viewer." +
                    "  The Microsoft DirectX version could not be determined on your system, so some " +
                    "features in Scenario 3D may not work as expected." + Environment.NewLine + Environment.NewLine +
                    "You can download the DirectX installer for free from www.microsoft.com.",
                    "Scenario 3D Viewer - Microsoft DirectX", MessageBoxButtons.OK);
            }

            // The handler is attached before Application.Run, so exceptions raised on the UI
            // thread while the window runs are shown by Application_ThreadException.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            ViewerWindow window = new ViewerWindow();
            if (args.Length > 0)
                window.InitialSceneFile = args[0];

            // Settings are loaded after the window is constructed but before Application.Run shows
            // it.
            AppSettings.Load();
            AppSettings.InitFolders();
            Application.Run(window);
        }

        /// <summary>
        /// Returns true if DirectX is installed and at version 9.0c.
        /// </summary>
        /// <returns>Returns true if DirectX is installed and at version 9.0c.</returns>
        private static bool HasValidDirectXVersion()
        {
            bool valid = false;
            string directXKey = "SOFTWARE\\Microsoft\\DirectX";

            try
            {
                RegistryKey keyHandle = Registry.LocalMachine.OpenSubKey(directXKey);
                if (keyHandle != null)
                {
                    // If the Version value is missing, GetValue returns null and ToString throws;
                    // the catch below then reports false.
                    string version = keyHandle.GetValue("Version").ToString();
                    string[] directXVersion = version.Split('.');
                    int directXMajor = Convert.ToInt32(directXVersion[0]);
                    // For example, "4.09.00.0904" splits into four parts, giving major 4 and build
                    // 904, which is valid. Major 4 with fewer than four parts is invalid, and a
                    // major below 4 leaves valid false.
                    if (directXMajor == 4)
                    {
                        // Need to check the build number
                        if (directXVersion.Length > 3)
                        {
                            int directXBuild = Convert.ToInt32(directXVersion[3]);
                            // Valid if build is 904 or later
                            valid = (directXBuild >= 904);
                        }
                        else
                        {
                            valid = false;
                        }
                    }
                    else if (directXMajor > 4)
                    {
                        valid = true;
                    }
                }
            }
            catch
            {
                valid = false;
            }

            return (valid);
        }  


        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // The exception's ToString output includes its type, message and stack trace.
            MessageBox.Show("Error: " + e.Exception.ToString());
        }
    }
}
