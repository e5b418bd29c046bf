// The host example: plays the engine's part and nothing more. It loads the first scene, sends the
// engine's messages, and, for the game code this part lacks, finishes a level, clicks the buttons,
// answers the rewarded-ad request as an ad network would, switches world and reports two events.
using System;
using System.IO;
using System.Linq;
using Assets.Code.Init;
using Assets.Code.Models;
using Assets.Code.Screens;
using Assets.Code.Utils;
using com.beltelor.LORVARELLib.Concurrent;
using com.beltelor.LORVARELLib.Functional;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program {
  static int Main(string[] args) {
    var loader = FirstScene.build(File.ReadAllText(args[0]));
    loader.gameObject.SendMessage("Start");
    var forwarder = loader.screens.OfType<LevelFinishedScreenForwarder>().Single();
    if (!forwarder.currentScreen) {
      Console.WriteLine("Nothing started.");
      return 1;
    }
    Console.WriteLine("Finish screen shows world: " + FirstScene.worldName(forwarder.currentScreen));

    var shine = FirstScene.add<RotateAnimation>("shine");
    shine.rotation = new Vector3(0, 0, 90);
    shine.gameObject.SendMessage("Start");
    Time.deltaTime = 0.5f;
    for (var frame = 1; frame <= 3; frame++) {
      Time.time += Time.deltaTime;
      shine.gameObject.SendMessage("Update");
      Console.WriteLine("Frame " + frame + ": shine rotation " + shine.transform.localRotation);
    }

    var mud = FirstScene.add<Collider>("mud");
    mud.gameObject.tag = "mud";
    var water = FirstScene.add<Collider>("water");
    var parts = loader.car.GetComponentsInChildren<WaterFloatSimple>();
    splash(parts[0], mud, "Front float in mud");
    splash(parts[1], mud, "Back float in mud within the second");
    Time.time += 1;
    splash(parts[1], mud, "Back float in mud a second later");
    splash(parts[0], water, "Front float in water");

    forwarder.showInterstitial.subscribe(_ => Console.WriteLine("Next: the game asks for an interstitial"));
    forwarder.showRateUs.subscribe(_ => Console.WriteLine("Rate us: the game asks for the rate-us dialog"));
    forwarder.showIncentivized.subscribe(request => {
      Console.WriteLine("Double coins: the game asks for a rewarded ad; the ad network shows one, watched");
      var ad = new Promise<bool>();
      request.complete(F.some(ad.future));
      ad.complete(true);
    });
    forwarder.refresh(
      new LevelId(), new LevelCompletedData(new FinishPlace(2), 50),
      F.none<AdvancedLevelResult>(), F.none<Tpl<GameCoinsModel, GameCoinsView>>(), false
    );
    var screen = forwarder.currentScreen;
    var box = screen.winningBox;
    Console.WriteLine("Level finished: place " + box.placeText.text + ", " + box.placeMultiplierImage.sprite.name + ", coins " + box.coinAmountText.text);
    screen.next.OnPointerClick(new PointerEventData());
    screen.rateUs.OnPointerClick(new PointerEventData());
    box.doubleCoins.OnPointerClick(new PointerEventData());
    Console.WriteLine("Coins after the rewarded ad: " + box.coinAmountText.text);

    loader.selectedWorld.value = new WorldModel(loader.worlds[1]);
    Console.WriteLine("World switched: old screen destroyed: " + !screen + ", finish screen shows world: " + FirstScene.worldName(forwarder.currentScreen));

    loader.analytics.report(new AE_BatchRedeem("SPRING-2026", F.none<string>()), false);
    loader.analytics.report(new AE_BatchRestore(F.some("store unavailable")), false);
    return 0;
  }

  static void splash(WaterFloatSimple part, Collider collider, string what) {
    var before = GameObject.FindGameObjectsWithTag("dirt").Length;
    part.gameObject.SendMessage("OnTriggerEnter", collider);
    Console.WriteLine(what + ": " + (GameObject.FindGameObjectsWithTag("dirt").Length - before) + " dirt spawned");
  }
}
