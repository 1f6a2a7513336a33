/*
 * Supplies the Forms DependencyService with the WPF images folder, an Images subfolder beside the
 * SQLite database file.
 */
using Connect.DependencyServices;
using System.IO;

[assembly: Xamarin.Forms.Dependency(typeof(Connect.WPF.WPFDependencyServices))]
namespace Connect.WPF
{
    public class WPFDependencyServices : IDependencyServices
    {
        public string ImagesPath
        {
            get { return Path.Combine(Path.GetDirectoryName(Core.Settings.DatabasePath), "Images"); }
        }
    }
}
