/*
 * Declares the contract a platform analytics backend implements: sending state and action labels
 * with string key/value context, collecting lifecycle and location data, querying location
 * permission, and getting or setting privacy status.
 */
using System.Collections.Generic;
namespace AdobeAnalytics.Native
{
    public interface IAdobeAnalytics
    {
        void TrackState(string state, Dictionary<string, string> customContext);
        void TrackAction(string action, Dictionary<string, string> customContext);
        void CollectLifecycleData();
        void TrackLocation();

        void ActionApplicationAuthority();
        string getLocationPermission();

        PrivacyStatus GetPrivactState();
        void SetPrivacyState(PrivacyStatus status);

    }
}
