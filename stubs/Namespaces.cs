// Stand-in for the ad, store and UI SDKs that the scripts name only by using lines: empty namespaces.
namespace BSGameSDK { }
namespace TapjoyUnity { }
namespace GoogleMobileAds.Api { }
namespace Facebook.Unity { }
namespace UnityEngine.UI { }
namespace UnityEngine.Networking { }
