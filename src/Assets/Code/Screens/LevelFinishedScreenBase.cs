using Assets.Code.Currency;
using Assets.Code.Models;
using Assets.Code.Screens.Forwarded;
using com.beltelor.LORVARELLib.Components;
using com.beltelor.LORVARELLib.Concurrent;
using com.beltelor.LORVARELLib.Functional;
using com.beltelor.LORVARELLib.Reactive;
using UnityEngine;

namespace Assets.Code.Screens {
  public class LevelFinishedScreenBase : ForwardedScreen {
    public WinningBoxRc winningBox;
    public UIClickForwarder next;
    public UIClickForwarder rateUs;

    public IObservable<Unit> showInterstitial { get { return next.onClick; } }
    public IObservable<Unit> showRateUs { get { return rateUs.onClick; } }
    public IObservable<Promise<Option<Future<bool>>>> showIncentivized { get { return _showIncentivized; } }

    readonly Subject<Promise<Option<Future<bool>>>> _showIncentivized = new Subject<Promise<Option<Future<bool>>>>();
    int coins;

    protected override void init() {
      // The promise completes with none when no rewarded ad could be started; the coins double
      // only when the ad completes as watched.
      winningBox.doubleCoins.onClick.subscribe(_ => {
        var promise = new Promise<Option<Future<bool>>>();
        promise.future.onComplete(ad => {
          foreach (var watched in ad) watched.onComplete(completed => { if (completed) showCoins(coins * 2); });
        });
        _showIncentivized.push(promise);
      });
    }

    public void refresh(
      LevelId levelId,
      LevelCompletedData data,
      Option<AdvancedLevelResult> advancedResult,
      Option<Tpl<GameCoinsModel, GameCoinsView>> gameCoinsTpl,
      bool firstPlayExperience
    ) {
      winningBox.placeText.text = data.place.place.ToString();
      winningBox.placeMultiplierImage.sprite =
        winningBox.trophies.trophyByPlace(data.place).fold(null as Sprite, _ => _.multiplierSprite);
      coins = data.coins;
      showCoins(coins);
    }

    void showCoins(int amount) {
      winningBox.coinAmountText.text = amount.ToString();
    }
  }
}
