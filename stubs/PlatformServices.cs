// Stand-in for the phone platform under Xamarin.Forms. On a phone, the platform's Forms.Init sets
// Device.PlatformServices; here Init() does that, so that DependencyService finds the
// [assembly: Dependency(...)] registrations in the assemblies loaded in the process. The members
// that nothing here calls throw NotSupportedException.
namespace Stubs
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    /// <summary>
    /// The platform services that Xamarin.Forms asks for once Forms.Init has run.
    /// </summary>
    public class PlatformServices : IPlatformServices
    {
        /// <summary>
        /// Does the host's part of Forms.Init: hands Xamarin.Forms its platform services.
        /// </summary>
        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
        }

        /// <summary>
        /// The assemblies that DependencyService searches for registrations.
        /// </summary>
        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public bool IsInvokeRequired => throw new NotSupportedException();
        public OSAppTheme RequestedTheme => throw new NotSupportedException();
        public string RuntimePlatform => throw new NotSupportedException();
        public void BeginInvokeOnMainThread(Action action) => throw new NotSupportedException();
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    }
}
