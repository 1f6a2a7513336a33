/*
 * A Forms application that starts on an empty ContentPage; its static screen-size fields default
 * to zero.
 */
using Xamarin.Forms;

namespace Connect
{
    public class App : Application
    {
        public static double windowsScreenWidth;
        public static double windowsScreenHeight;

        public App()
        {
            MainPage = new ContentPage();
        }
    }
}
