namespace Example
{
    using System;
    using AdobeAnalytics;
    using AdobeAnalytics.Native;
    using Stubs;
    using Xamarin.Forms;

    /// <summary>
    /// Does the host's part: starts the platform, runs the consent flow, tracks each screen named
    /// on the command line, and prints every hit the platform sent.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            PlatformServices.Init();
            var analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionTermsOfServiceAgreement();
            analytics.ActionConfirmPrivacyNotice(new PrivactNotice { Marketing = true, Development = true });
            foreach (var screen in args)
            {
                analytics.TrackState((AdobeTrackState)Enum.Parse(typeof(AdobeTrackState), screen), null);
            }

            foreach (var hit in ((AdobeAnalyticsPlatform)DependencyService.Get<IAdobeAnalytics>()).Hits)
            {
                Console.WriteLine(hit);
            }
        }
    }
}
