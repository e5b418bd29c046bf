// Stand-in for the Presage and StartApp ad SDKs: only the callback interfaces the game's listeners
// implement. No ads are served.
namespace WPresage {
  public interface IADHandler {
    void OnAdNotFound();
    void OnAdFound();
    void OnAdClosed();
  }
}

namespace StartApp {
  public static class StartAppWrapper {
    public interface AdEventListener {
      void onReceiveAd();
      void onFailedToReceiveAd();
    }

    public interface AdDisplayListener {
      void adHidden();
      void adDisplayed();
      void adClicked();
    }
  }
}
