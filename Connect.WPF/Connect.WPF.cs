/*
 * Hosts a Xamarin.Forms app in a WPF window and uses a named mutex at startup to keep a second
 * copy from running. The window constructor initializes Forms and copies the primary screen size
 * into Connect.App. It then starts App Center and sets browser emulation if that is not yet
 * registered. When the database file exists, it moves old camera images first, and only then loads
 * the Forms app and hooks the input, closing and resize events. Static fields hold the current
 * window size and maximized state for other code. Qualifying mouse or keyboard input extends the
 * session, and closing asks the user to confirm.
 */
using AForge.Video.DirectShow;
using Connect.DependencyServices;
using Connect.WPF.Helper;
using Core;
using Microsoft.AppCenter;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using Xamarin.Forms;
namespace Connect.WPF
{
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Kept in a static field so the owned mutex stays referenced while the process runs, and a
        /// later launch finds the name taken.
        /// </summary>
        static Mutex _mutex;
        #region Methods

        protected override void OnStartup(StartupEventArgs e)
        {
            bool isProcessCreatedNew;
            string mutexName = "Connect.WPF";
            // Requests initial ownership; isProcessCreatedNew comes back false when another
            // process already holds a mutex of this name, which is how a duplicate launch is
            // detected.
            _mutex = new Mutex(true, mutexName, out isProcessCreatedNew);

            if (!isProcessCreatedNew)
            {
                MessageBox.Show("Already an instance is running...");
                // Clearing StartupUri before Shutdown keeps the duplicate instance from opening a
                // main window, and returning early skips base.OnStartup.
                StartupUri = null;
                Current.Shutdown();
                return;
            }

            base.OnStartup(e);
        }
        #endregion
    }

    public partial class MainWindow
    {
        #region Fields

        private const int INTERNET_OPTION_SUPPRESS_BEHAVIOR = 81;
        private const int INTERNET_SUPPRESS_COOKIE_PERSIST = 3;
        private const string AppCenterId = "YOUR-APPCENTER-APP-SECRET";
        #endregion

        /// <summary>
        /// Set only by the Instance getter on first access; the constructor does not assign it.
        /// </summary>
        private static MainWindow _instance;
       /// <summary>
       /// Refreshed by MainWindow_SizeChanged on every resize, so other code can read the latest
       /// size without a window reference.
       /// </summary>
       public static double  SystemWindowWidth;
       public static double  SystemWindowHeight;
       public static bool  WindowMaximized;
       
        /// <summary>
        /// WinINet call used by ClearSessionCookies; passing IntPtr.Zero as the handle sets the
        /// option for the whole process rather than one connection.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);
        public static MainWindow Instance
        {
            get
            {
                if (MainWindow._instance == null)
                {
                    MainWindow._instance = new MainWindow();
                }
                return MainWindow._instance;
            }
        }        
        #region Constructor        
        public MainWindow()
        {
            InitializeComponent();
            // Forms must be initialized before LoadApplication builds the Forms app below, and the
            // screen size is stored on Connect.App before that app's code runs.
            Xamarin.Forms.Forms.Init();
            Connect.App.windowsScreenWidth = SystemParameters.PrimaryScreenWidth;
            Connect.App.windowsScreenHeight = SystemParameters.PrimaryScreenHeight;

            AppCenter.Start(AppCenterId, typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes), typeof(Microsoft.AppCenter.Distribute.Distribute));
            InternetExplorerBrowserEmulation internetExplorerBrowserEmulation = new InternetExplorerBrowserEmulation();
            // Emulation is written only when the key is missing, so later launches leave an
            // existing setting unchanged.
            if (!internetExplorerBrowserEmulation.IsKeyAlreadyRegistered())
            {
                InternetExplorerBrowserEmulation.SetBrowserEmulationVersion();
            }
            // The image move runs only when the database file exists, and it finishes before
            // LoadApplication, so files are already in place when the Forms app loads.
            if (File.Exists(Settings.DatabasePath))
            {
                BackwardCompatibility();
            }
            LoadApplication(new Connect.App());
            // PreProcessInput fires for input anywhere in the application before elements handle
            // it, which lets OnActivity treat it as session activity.
            InputManager.Current.PreProcessInput += OnActivity;
            Closing += MainWindow_Closing;
            SizeChanged += MainWindow_SizeChanged;
        }

        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The flag is recomputed on every size change, including the one caused by maximizing
            // or restoring.
            if ((sender as MainWindow).WindowState == WindowState.Maximized)
                WindowMaximized = true;
            else
                WindowMaximized = false;
             
           SystemWindowWidth = e.NewSize.Width;
           SystemWindowHeight = e.NewSize.Height;
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Moves each Images row with Status 0 and ImageType "Camera" whose file is found under the
        /// images folder into word/skill procedure/student subfolders, renamed with a PE- prefix.
        /// It then deletes each top-level folder whose name contains an underscore. Any exception
        /// is logged and ends the whole step, so later images stay put and no folders are deleted.
        /// </summary>
        private void BackwardCompatibility()
        {
            try
            {
                var imageDirPath = DependencyService.Get<IDependencyServices>().ImagesPath;
                using (var dbWrapper = new DatabaseWrapper())
                {
                    dbWrapper.db.Query<Images>("Select * from Images Where STATUS = 0 and ImageType = 'Camera'");
                    var imagesList = dbWrapper.db.Table<Images>().Where(img => img.Status == 0 && img.ImageType == "Camera").ToList();
                    foreach (var image in imagesList)
                    {
                        string studentId;
                        string word;
                        var skillProcedureId = image.SkillProcedureId;
                        var userId = image.Userid;

                        studentId = image.Studentid.ToString();
                        var file = IsFileExists(imageDirPath, image.Data);
                        if (file != null)
                        {

                            // For a file at images/Skills_Cardio/a/b/img-12.jpg, Directory is b,
                            // two levels up is Skills_Cardio, and word is Cardio; a folder name
                            // with no underscore is used whole.
                            word = file.Directory.Parent.Parent.Name.Split('_').Last();
                            var path = Path.Combine(imageDirPath, word, skillProcedureId.ToString(), studentId);
                            if (!new DirectoryInfo(path).Exists)
                            {
                                Directory.CreateDirectory(path);
                            }
                            // Only the text after the last hyphen of the old name is kept: user 7,
                            // student 42, procedure 3 and img-12.jpg give PE-7-42-3-12.jpg.
                            var photoName = String.Format("PE-" + userId + '-' + studentId + '-' + skillProcedureId + '-'+file.Name.Split('-').Last());
                            var photoPath = Path.Combine(imageDirPath, path, photoName);
                            // FileInfo.MoveTo throws when a file already exists at photoPath; the
                            // exception lands in the catch below and stops the step.
                            file.MoveTo(photoPath);
                        }
                    }
                }

                var imageDir = new DirectoryInfo(imageDirPath);
                foreach (var deletingDirectory in imageDir.GetDirectories())
                {
                    // Directory.Delete with true removes these folders along with everything still
                    // in them, including any images that were not moved above.
                    if (deletingDirectory.Name.Contains("_"))
                    {
                        Directory.Delete(deletingDirectory.FullName,true);
                    }
                }
            }
            catch (Exception exception)
            {
                new Core.FileAccess().WriteErrorToLogFile(string.Format("Exception at BackwardCompatibility - {0} ST {1}", exception.Message, exception.StackTrace));
            }
        }
        /// <summary>
        /// Depth-first search that checks a folder's own files before its subfolders and returns
        /// the first exact, case-sensitive name match. An error in one subfolder is logged and
        /// treated as not found there, so the search goes on with the next sibling. Null means the
        /// file was not found.
        /// </summary>
        private FileInfo IsFileExists(string directoryName,string fileName)
        {
      
            try
            {
                DirectoryInfo dir = new DirectoryInfo(directoryName);
                var directories = dir.GetDirectories();
                foreach (var file in dir.GetFiles())
                {
                    if (file.Name == fileName)
                        return file;
                }
                foreach (var directory in directories)
                {
                    FileInfo file =IsFileExists(directory.FullName, fileName);
                    if (file != null)
                        return file;
                }
                return null;
            }
            catch(Exception exception)
            {
                new Core.FileAccess().WriteErrorToLogFile(string.Format("Exception at IsFileExists - {0} ST {1}", exception.Message, exception.StackTrace));
                return null;
            }
        }


        public static void ClearSessionCookies()
        {
            try
            {
                // Allocates an unmanaged int holding the cookie-persist suppression value, passes
                // its 4 bytes to InternetSetOption, and frees it after the call.
                IntPtr intPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)));
                Marshal.StructureToPtr(INTERNET_SUPPRESS_COOKIE_PERSIST, intPtr, true);
                InternetSetOption(IntPtr.Zero, INTERNET_OPTION_SUPPRESS_BEHAVIOR, intPtr, 4);
                Marshal.FreeCoTaskMem(intPtr);
            }
            catch(Exception exception)
            {
                new Core.FileAccess().WriteErrorToLogFile(string.Format("Exception at ClearSessionCookies - {0} ST {1}", exception.Message, exception.StackTrace));
            }
        }

        /// <summary>
        /// Confirming hides the window and lets the close continue; choosing Cancel sets e.Cancel,
        /// so the window stays open and visible.
        /// </summary>
        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            if (CanApplicationClose())
            {
                Visibility = Visibility.Hidden;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private bool CanApplicationClose()
        {
            return MessageBox.Show("Application will close",
                                "Confirm", MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.OK;
        }


        /// <summary>
        /// Mouse input with every button released, such as a plain move, does not extend the
        /// session, nor does keyboard input while an arrow key or Tab is down, such as moving
        /// the focus. Button presses and other keyboard input do.
        /// </summary>
        private static void OnActivity(object sender, PreProcessInputEventArgs e)
        {
            // Only mouse and keyboard input can reach ExtendSession; any other input type falls
            // through without effect.
            var inputEventArgs = e.StagingItem.Input;

            if (inputEventArgs is MouseEventArgs ||
                inputEventArgs is KeyboardEventArgs)
            {
                if (e.StagingItem.Input is MouseEventArgs)
                {
                    MouseEventArgs mouse = (MouseEventArgs)e.StagingItem.Input;

                    if (mouse.LeftButton == MouseButtonState.Released &&
                    mouse.RightButton == MouseButtonState.Released &&
                    mouse.MiddleButton == MouseButtonState.Released &&
                    mouse.XButton1 == MouseButtonState.Released &&
                    mouse.XButton2 == MouseButtonState.Released)
                    {
                        return;
                    }
                }

                if (e.StagingItem.Input is KeyboardEventArgs)
                {
                    KeyboardEventArgs keyboard = (KeyboardEventArgs)e.StagingItem.Input;

                    if (keyboard.KeyboardDevice.IsKeyDown(Key.Left) ||
                         keyboard.KeyboardDevice.IsKeyDown(Key.Right) ||
                         keyboard.KeyboardDevice.IsKeyDown(Key.Down) ||
                         keyboard.KeyboardDevice.IsKeyDown(Key.Up) ||
                         keyboard.KeyboardDevice.IsKeyDown(Key.Tab)
                        )
                        return;
                }

                Services.SessionManager.Instance.ExtendSession();
            }
        }
        #endregion
    }
}
