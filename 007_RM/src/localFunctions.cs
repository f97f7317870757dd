using System;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Media;
using System.Windows.Forms;
using System.Management;
using RM;
using System.Threading;

/// <summary>
/// Static helpers shared across the program, so the state below is process-wide.
/// </summary>
public class localFunctions
{
    static RM.WindowSplashGraphic myGraphic;
    public static Mutex mutex;

    // Manual open graphic
    public static void ShowSplashGraphic()
    {
        myGraphic = new RM.WindowSplashGraphic();
        myGraphic.Show();
    }

    // Close the splashgraphic
    public static void CloseSplashGraphic()
    {
        if (myGraphic != null)
        {
            myGraphic.Close();
            myGraphic = null;
        }
    }

    // Manage exception
    public static void ManageException(string ex, string message, bool exitNow)
    {
        ShowMessage(ex, message);
        if (exitNow)
        {
            Environment.Exit(1);
        }
    }

    // Manage exception method 2
    public static void ManageException(string ex, string message)
    {
        ManageException(ex, message, true);
    }

    // Show a message
    public static void ShowMessage(string topic, string body)
    {
        new WindowMessageBox
        {
            MyTopic = topic,
            MyBody = body,
            MyBtnOKVisibility = System.Windows.Visibility.Visible,
            MyYesNoVisibility = System.Windows.Visibility.Collapsed,
            MyProgressBarVisibility = System.Windows.Visibility.Collapsed
        }.ShowDialog();
    }

    // Security level 5 function
    public static void MySecurity_V5(int[] mySecurity_nsn)
    {
    }

    // Exit if copy exists
    public static void ExitIfCopyExists()
    {
        // application name
        string aN = Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);

        // Check if another copy is running?
        Process[] ProcessArray = Process.GetProcessesByName(aN); // Check if GarvoRio is opened
        // The current process is counted too, so only a count above one means another copy with
        // the same name runs on this machine.
        if ((ProcessArray.Length > 1))
        {
            // The two-argument overload ends the program.
            ManageException("", "Another copy of GarvoRio is running in another machine. Please login with another machine or wait until GarvoRio has been closed");
        }
    }
}
