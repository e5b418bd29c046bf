/*
 * Adapts callbacks from two ad SDKs into C# events. Each listener implements an SDK callback
 * interface and raises a matching Action event, so game code can subscribe to events instead of
 * implementing the interfaces.
 */
using System;
using com.beltelor.LORVARELLib.Android.Ads;
using WPresage;

namespace com.beltelor.LORVARELGame.AdNetworks
{
    class OGuryAdListener : IADHandler
    {
        public event Action onAdNotFound;
        public event Action onAdFound;
        public event Action onAdClosed;

        public void OnAdNotFound()
        {
            // Each OGury callback is passed to BaseAdListener.invoke with its event rather than
            // calling the delegate directly.
            BaseAdListener.invoke(onAdNotFound);
        }

        public void OnAdFound()
        {
            BaseAdListener.invoke(onAdFound);
        }

        public void OnAdClosed()
        {
            BaseAdListener.invoke(onAdClosed);
        }
    }
}

namespace com.beltelor.LORVARELGame.AdNetworks
{
    public class StartAppAdEventListener : StartApp.StartAppWrapper.AdEventListener
    {
        public event Action receiveAd;
        public event Action failedToReceiveAd;

        public void onReceiveAd()
        {
            // The null check skips raising the event when nothing is subscribed, since invoking a
            // null delegate throws NullReferenceException.
            if (receiveAd != null) receiveAd();
        }

        public void onFailedToReceiveAd()
        {
            if (failedToReceiveAd != null) failedToReceiveAd();
        }
    }

    /// <summary>
    /// Display callbacks (hidden, displayed, clicked) sit in their own listener, apart from the
    /// load results handled by StartAppAdEventListener.
    /// </summary>
    public class StartAppAdDisplayListener : StartApp.StartAppWrapper.AdDisplayListener
    {
        public event Action onAdHidden;
        public event Action onAdDisplayed;
        public event Action onAdClicked;

        public void adHidden()
        {
            if (onAdHidden != null) onAdHidden();
        }

        public void adDisplayed()
        {
            if (onAdDisplayed != null) onAdDisplayed();
        }

        public void adClicked()
        {
            if (onAdClicked != null) onAdClicked();
        }
    }
}
