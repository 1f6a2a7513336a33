// Stand-in for the Xamarin.Forms.Platform.WPF package, which no registry here serves: the window that
// hosts a Forms application. It makes the application the current one and renders no pages.
namespace Xamarin.Forms.Platform.WPF
{
    public class FormsApplicationPage : System.Windows.Window
    {
        public void LoadApplication(Application application)
        {
            Application.Current = application;
        }
    }
}
