/*
 * Forwarder for the level-finished screen. It takes the finish-screen prefab from the world's
 * binding, reports a fixed screen name, and stays out of screen history. It forwards refresh data
 * unchanged to the current instance, and it exposes three subjects as read-only observables for
 * outside listeners.
 */
using Assets.Code.Configuration;
using Assets.Code.Models;
using Assets.Code.Screens.Forwarded;
using com.beltelor.LORVARELGame.Analytics;
using com.beltelor.LORVARELLib.Concurrent;
using com.beltelor.LORVARELLib.Extensions;
using com.beltelor.LORVARELLib.Functional;
using com.beltelor.LORVARELLib.Reactive;
using Assets.Code.Currency;
using beltelor.LORVARELGame.Screens;

namespace Assets.Code.Screens {
  public partial class LevelFinishedScreenForwarder : ScreenForwarder<LevelFinishedScreenBase> {
    public IObservable<Unit> showInterstitial { get { return _showInterstitial; } }
    public IObservable<Unit> showRateUs { get { return _showRateUs; } }
    public IObservable<Promise<Option<Future<bool>>>> showIncentivized { get { return _showIncentivized; } }
    /// <summary>
    /// Because this is false, Screen.disable(IScreen) returns false for this screen.
    /// </summary>
    public override bool recordInHistory => false;

    protected override LevelFinishedScreenBase getScreen(WorldModel world) {
      return world.binding.finishScreenPrefab;
    }

    protected override string screenName { get { return "Level Finished"; } }

    public void refresh(
      LevelId levelId,
      LevelCompletedData data,
      Option<AdvancedLevelResult> advancedResult,
      Option<Tpl<GameCoinsModel, GameCoinsView>> gameCoinsTpl,
      bool firstPlayExperience
    ) {
      // currentScreen is only assigned once selectedWorld emits in ScreenForwarder.init, so
      // refresh depends on that having happened.
      currentScreen.refresh(levelId, data, advancedResult, gameCoinsTpl, firstPlayExperience);
    }

    /// <summary>
    /// The subjects are protected so that only this class and its subclasses can push values, while
    /// outside code only sees the IObservable properties above.
    /// </summary>
    protected Subject<Unit> _showInterstitial = new Subject<Unit>();
    protected Subject<Unit> _showRateUs = new Subject<Unit>();
    protected Subject<Promise<Option<Future<bool>>>> _showIncentivized = new Subject<Promise<Option<Future<bool>>>>();
  }
}
