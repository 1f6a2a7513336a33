// Stand-in for Forms.Init of the Xamarin.Forms.Platform.WPF package, which no registry here serves.
// It gives Forms the platform services that creating an Application and DependencyService.Get need;
// it renders nothing, so the rest of the platform is not supported.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>
        /// This stub answers only IsInvokeRequired (always false), RuntimePlatform, RequestedTheme
        /// and GetAssemblies, and every other member throws NotSupportedException. The WPF platform
        /// package instead marshals calls to the UI thread, runs timers and measures native views.
        /// </summary>
        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public string RuntimePlatform => "WPF";
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            public System.Reflection.Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public void BeginInvokeOnMainThread(Action action) => throw new NotSupportedException();
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }
}
