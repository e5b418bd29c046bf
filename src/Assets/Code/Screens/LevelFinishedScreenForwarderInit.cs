using com.beltelor.LORVARELLib.Reactive;

namespace Assets.Code.Screens {
  public partial class LevelFinishedScreenForwarder {
    protected override ISubscription initScreen() {
      var subscriptions = new[] {
        currentScreen.showInterstitial.subscribe(_showInterstitial.push),
        currentScreen.showRateUs.subscribe(_showRateUs.push),
        currentScreen.showIncentivized.subscribe(_showIncentivized.push)
      };
      return new Subscription(() => {
        foreach (var subscription in subscriptions) subscription.unsubscribe();
      });
    }
  }
}
