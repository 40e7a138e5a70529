using System;
using System.Windows.Forms;

namespace ElmeRel
{
    /// <summary>
    /// Defines the <see cref="Program" />.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The Main.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Both calls must come before any window is created, because
            // SetCompatibleTextRenderingDefault throws once one exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool mutexCreated;
            // The mutex is named after the product name, so any process holding that name counts
            // as the running copy, whatever its path.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, Application.ProductName, out mutexCreated);

            // The mutexCreated value will be set to true if the mutex didn't exist before.
            if (mutexCreated)
            {
                    try
                    {
                        // Run blocks until the main form closes. The ReleaseMutex call after it
                        // keeps the mutex referenced for that whole time.
                        Application.Run(new MainForm());

                        // Release mutex when closing.
                        mutex.ReleaseMutex();

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
            }

            // If the mutex did exist before it means that there is another instance running. This part will bring it to front.
            else
            {
                int currentProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;
                foreach (var process in System.Diagnostics.Process.GetProcesses())
                {
                    // This matches on the executable's file name, so a renamed copy is not found
                    // and this launch exits without showing anything.
                    if (process.Id != currentProcessId && process.ProcessName == System.IO.Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName))
                    {
                        WindowHelper.BringProcessToFront(process);
                        return;
                    }
                }
            }
        }
    }
}
