// Stand-in for the platform's IAdobeAnalytics with the Adobe analytics SDK and service behind it.
// A platform project registers its implementation the same way. Each hit it sends is kept, in
// order, as one line of text: the kind, the name, then each context entry as key=value.
[assembly: Xamarin.Forms.Dependency(typeof(Stubs.AdobeAnalyticsPlatform))]

namespace Stubs
{
    using System.Collections.Generic;
    using AdobeAnalytics;
    using AdobeAnalytics.Native;

    /// <summary>
    /// Sends hits while the privacy status is OptIn and keeps every hit it sent.
    /// </summary>
    public class AdobeAnalyticsPlatform : IAdobeAnalytics
    {
        /// <summary>
        /// Starts at default(PrivacyStatus), which is OptIn.
        /// </summary>
        private PrivacyStatus privacyStatus;

        /// <summary>
        /// Every hit sent, in order, one line each.
        /// </summary>
        public List<string> Hits { get; } = new List<string>();

        /// <summary>
        /// The device's location permission; null until set.
        /// </summary>
        public string LocationPermission { get; set; }

        public void TrackState(string state, Dictionary<string, string> customContext)
        {
            this.Send("state", state, customContext);
        }

        public void TrackAction(string action, Dictionary<string, string> customContext)
        {
            this.Send("action", action, customContext);
        }

        public void CollectLifecycleData()
        {
            this.Send("lifecycle", null, null);
        }

        public void TrackLocation()
        {
            this.Send("location", null, null);
        }

        public void ActionApplicationAuthority()
        {
            this.Send("action", AdobeConstants.ACTION_APPLICATION_AUTHORITY, null);
        }

        public string getLocationPermission()
        {
            return this.LocationPermission;
        }

        public PrivacyStatus GetPrivactState()
        {
            return this.privacyStatus;
        }

        public void SetPrivacyState(PrivacyStatus status)
        {
            this.privacyStatus = status;
        }

        /// <summary>
        /// Sends one hit, and keeps it, only while the privacy status is OptIn.
        /// </summary>
        private void Send(string kind, string name, Dictionary<string, string> context)
        {
            if (this.privacyStatus != PrivacyStatus.OptIn)
            {
                return;
            }

            var parts = new List<string> { kind };
            if (name != null)
            {
                parts.Add(name);
            }

            if (context != null)
            {
                foreach (var entry in context)
                {
                    parts.Add(entry.Key + "=" + entry.Value);
                }
            }

            this.Hits.Add(string.Join(" | ", parts));
        }
    }
}
