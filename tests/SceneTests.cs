/*
 * Boots the example first scene through Loader and checks how the game fits together. The tests
 * cover the screen list and how the finish screen is rebuilt when the selected world changes. They
 * also cover the level finished flow with its ad and rate-us requests, trophy multipliers, mud
 * splashes that make screen dirt, and what a bad config leaves unbuilt. The tests change static
 * Unity state such as Time.time and the shared scene, so parallel runs are turned off for the
 * assembly.
 */
using System;
using System.IO;
using System.Linq;
using Assets.Code.GamePlugins;
using Assets.Code.Init;
using Assets.Code.Models;
using Assets.Code.Screens;
using Assets.Code.Screens.enums;
using Assets.Code.Utils;
using com.beltelor.LORVARELLib.Concurrent;
using com.beltelor.LORVARELLib.Functional;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game as the Loader joins it, in the example's first scene.</summary>
public class SceneTests {
  /// <summary>
  /// The default JSON holds only the key the game config requires; Start is sent explicitly before
  /// a test reads the loader's screens, worlds or car.
  /// </summary>
  static Loader start(string json = "{\"tilt-buttons-enabled\": false}") {
    var loader = FirstScene.build(json);
    loader.gameObject.SendMessage("Start");
    return loader;
  }

  /// <summary>
  /// In this scene the level finished forwarder sits at index 1, and the cast throws if that order
  /// changes.
  /// </summary>
  static LevelFinishedScreenForwarder forwarder(Loader loader) => (LevelFinishedScreenForwarder) loader.screens[1];

  /// <summary>
  /// Counts objects tagged dirt before and after the trigger, so the result is the number of dirt
  /// objects one splash created.
  /// </summary>
  static int dirtAfterSplash(WaterFloatSimple part, Collider collider) {
    var before = GameObject.FindGameObjectsWithTag("dirt").Length;
    part.gameObject.SendMessage("OnTriggerEnter", collider);
    return GameObject.FindGameObjectsWithTag("dirt").Length - before;
  }

  /// <summary>
  /// Opts into back handling so a test can see handleBack follow the selected world's finish
  /// screen.
  /// </summary>
  class BackHandlingScreen : LevelFinishedScreenBase {
    public override bool handleBack() => true;
  }

  [Fact]
  public void screens() {
    var loader = start();
    var play = loader.screens[0];
    var finished = forwarder(loader);
    Assert.Equal("Play", play.baseScreenName);
    Assert.Equal(F.some(ScreensEnum.Play), play.screenType);
    Assert.Equal("Level Finished", finished.baseScreenName);
    Assert.Equal(F.none<ScreensEnum>(), finished.screenType);

    play.disable();
    Assert.False(play.gameObject.activeSelf);
    play.enable(null);
    Assert.True(play.gameObject.activeSelf);
    // The result depends on the pair: true from Play to the finish screen, false the other way,
    // and the finish screen still ends inactive.
    Assert.True(play.disable(finished));
    Assert.False(finished.disable(play));
    Assert.False(finished.gameObject.activeSelf);

    // The default finish screen declines back. Once the Canyon world gets a BackHandlingScreen
    // prefab and is selected, the forwarder answers true, so it asks the current world's screen.
    Assert.False(finished.handleBack());
    loader.worlds[1].finishScreenPrefab = FirstScene.finishScreenPrefab<BackHandlingScreen>("Canyon");
    loader.selectedWorld.value = new WorldModel(loader.worlds[1]);
    Assert.True(finished.handleBack());
  }

  [Fact]
  public void worldSwitchRebuildsTheFinishScreen() {
    var loader = start();
    var finished = forwarder(loader);
    var first = finished.currentScreen;
    Assert.Equal("Meadow finish(Clone)", first.name);
    Assert.Same(finished.transform, first.transform.parent);
    Assert.Equal("Meadow", FirstScene.worldName(first));
    var requests = 0;
    finished.showInterstitial.subscribe(_ => requests++);

    loader.selectedWorld.value = new WorldModel(loader.worlds[1]);
    // Unity's bool conversion makes a destroyed object false, so the old screen was destroyed and
    // detached. Clicking its next button afterward must not raise showInterstitial.
    Assert.False(first);
    Assert.Null(first.transform.parent);
    first.next.OnPointerClick(null);
    Assert.Equal(0, requests);
    Assert.Equal("Canyon finish(Clone)", finished.currentScreen.name);
    Assert.Equal("Canyon", FirstScene.worldName(finished.currentScreen));
    // Only the rebuilt Canyon screen's next button reaches the forwarder, raising the count to 1.
    finished.currentScreen.next.OnPointerClick(null);
    Assert.Equal(1, requests);
  }

  [Fact]
  public void levelFinished() {
    var finished = forwarder(start());
    int interstitials = 0, rateUs = 0;
    Promise<Option<Future<bool>>> adRequest = null;
    finished.showInterstitial.subscribe(_ => interstitials++);
    finished.showRateUs.subscribe(_ => rateUs++);
    finished.showIncentivized.subscribe(_ => adRequest = _);
    // Place 1 with 30 coins; the assertions show place 1 maps to the "trophy x4" sprite.
    finished.refresh(new LevelId(), new LevelCompletedData(new FinishPlace(1), 30), F.none<AdvancedLevelResult>(), F.none<Tpl<GameCoinsModel, GameCoinsView>>(), false);
    var screen = finished.currentScreen;
    var box = screen.winningBox;
    Assert.Equal("1", box.placeText.text);
    Assert.Equal("trophy x4", box.placeMultiplierImage.sprite.name);
    Assert.Equal("30", box.coinAmountText.text);

    screen.next.OnPointerClick(null);
    screen.rateUs.OnPointerClick(null);
    Assert.Equal((1, 1), (interstitials, rateUs));

    // Each run clicks double coins and answers the captured request with the ad future when
    // watched has a value. It then completes that ad with the result: none and some(false) leave
    // 30, and some(true) doubles it to 60.
    void watch(Option<bool> watched, string coinsShown) {
      box.doubleCoins.OnPointerClick(null);
      var ad = new Promise<bool>();
      adRequest.complete(watched.map(_ => ad.future));
      foreach (var completed in watched) ad.complete(completed);
      Assert.Equal(coinsShown, box.coinAmountText.text);
    }
    watch(F.none<bool>(), "30");
    watch(F.some(false), "30");
    watch(F.some(true), "60");
  }

  [Fact]
  public void trophiesByPlace() {
    var box = start().worlds[0].finishScreenPrefab.winningBox;
    int multiplier(int place) => box.trophies.trophyByPlace(new FinishPlace(place)).fold(0, _ => _.multiplier);
    // Places 1 to 3 give multipliers 4, 2 and 1; place 4 has no trophy, so fold yields 0.
    Assert.Equal(new[] { 4, 2, 1, 0 }, new[] { 1, 2, 3, 4 }.Select(multiplier));
    Assert.Equal(4, box.denominator);
  }

  [Fact]
  public void mudSplashesDirtTheScreen() {
    var loader = start();
    var parts = loader.car.GetComponentsInChildren<WaterFloatSimple>();
    var mud = FirstScene.add<Collider>("mud");
    mud.gameObject.tag = "mud";
    var water = FirstScene.add<Collider>("water");
    Time.time = 10;
    // At Time.time 10 the first mud splash makes one dirt.
    Assert.Equal(1, dirtAfterSplash(parts[0], mud));
    // A second splash at the same time, even from another part, makes none.
    Assert.Equal(0, dirtAfterSplash(parts[1], mud));
    Time.time = 11;
    // One second later, a collider not tagged mud makes no dirt while mud makes one again.
    Assert.Equal(0, dirtAfterSplash(parts[1], water));
    Assert.Equal(1, dirtAfterSplash(parts[1], mud));
    ((ScreenDirt) loader.worlds[0].plugins[0]).dirtPrefabs = new GameObject[0];
    Time.time = 20;
    // With the ScreenDirt plugin's dirtPrefabs emptied, a splash makes no dirt even though time
    // has moved on.
    Assert.Equal(0, dirtAfterSplash(parts[0], mud));
  }

  [Fact]
  public void startNeedsAGoodConfig() {
    var mud = FirstScene.add<Collider>("mud");
    mud.gameObject.tag = "mud";
    Time.time = 100;
    var good = start();
    Assert.True(forwarder(good).currentScreen);
    Assert.Equal(1, dirtAfterSplash(good.car.GetComponentsInChildren<WaterFloatSimple>()[0], mud));

    var errors = new StringWriter();
    var console = Console.Error;
    // Console.Error is redirected so the logged parse failure can be checked; the finally restores
    // it even if start throws.
    Console.SetError(errors);
    Loader bad;
    try { bad = start("{}"); }
    finally { Console.SetError(console); }
    Assert.Contains("'tilt-buttons-enabled' is missing", errors.ToString());
    // A failed parse does not throw out of start, but it leaves no finish screen and no selected
    // world, and splashes make no dirt.
    Assert.Null(forwarder(bad).currentScreen);
    Assert.Null(bad.selectedWorld);
    Assert.Equal(0, dirtAfterSplash(bad.car.GetComponentsInChildren<WaterFloatSimple>()[0], mud));
  }
}
