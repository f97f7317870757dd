using System.Linq;
using System.Windows;
using GarvoRioManager.Model;
using Microsoft.Kinect;

namespace RM
{
    /// <summary>
    /// The manager's application class; AppRM and RM_App named it too.
    /// </summary>
    public partial class App : Application
    {
        // The patient chosen on the patients page, shown by the pages that take a patient
        public static RM_Patient SelectedPatient;

        // The game chosen in the game library
        public static RM_Game SelectedGame;

        // The therapist using the manager
        public static RM_Doctor LoggedDoctor
        {
            get { return Singleton<RM.Settings>.Instance.User; }
        }

        public static readonly TrackUserActivity LogUser = new TrackUserActivity();

        // What the pages share: whether a training runs
        public static ParentViewModel ParentViewModel = new ParentViewModel();

        // The notes' tables in the manager's table store
        public static RM_DataContext MyContext = new RM_DataContext();

        // The game parameter being set up (the VMall setup adds its store's scenarios to it)
        public RM_GameParam GameParam { get; set; }

        // The main window, host of the manager's pages
        public Window1 manager
        {
            get { return (Window1)MainWindow; }
        }

        public void changeLayoutToManager()
        {
            manager.Activate();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // The administrator's copy is started by the running manager.
            if (!e.Args.Contains(RM.Properties.Resources.procWindowAdministrator))
                localFunctions.ExitIfCopyExists();
            Resources["lbl_Save"] = GarvoRio.Manager.Extensions.GetStrRes("lbl_Save");
            localFunctions.ShowSplashGraphic();
            MainWindow = new Window1();
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            localFunctions.CloseSplashGraphic();
            MainWindow.Show();
            // Without a sensor the manager says so and goes on in webcam mode.
            if (!KinectSensor.GetDefault().IsAvailable)
            {
                RM.Main.WindowKinectUnavailable = new WindowKinectUnavailable { Owner = MainWindow };
                RM.Main.WindowKinectUnavailable.Show();
            }
        }
    }

    /// <summary>
    /// Holds the windows the manager shows at most once.
    /// </summary>
    public static class Main
    {
        public static WindowKinectUnavailable WindowKinectUnavailable;
    }
}
