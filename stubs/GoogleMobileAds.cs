// Stand-in for the types of Google's mobile ad SDK that src/GoogleMobileAds names: empty, as
// nothing calls their members.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
