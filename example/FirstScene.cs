// The host example's first scene, built in code as the engine would load it from the scene file.
using System.Linq;
using System.Reflection;
using Assets.Code.Currency;
using Assets.Code.GamePlugins;
using Assets.Code.Init;
using Assets.Code.Screens;
using Assets.Code.Utils;
using com.beltelor.LORVARELLib.Components;
using UnityEngine;
using UnityEngine.UI;

public static class FirstScene {
  public static T add<T>(string name, Component parent = null) where T : Component {
    var obj = new GameObject(name);
    if (parent) obj.transform.SetParent(parent.transform, false);
    return obj.AddComponent<T>();
  }

  /// <summary>Sets a serialized field, private ones too, as the engine does when it loads a scene.</summary>
  static object set(object target, string field, object value) {
    target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    return target;
  }

  static object trophy(int multiplier) =>
    set(set(new WinningBoxRc.TrophyData(), "_multiplier", multiplier), "_multiplierSprite", new Sprite { name = "trophy x" + multiplier });

  public static T finishScreenPrefab<T>(string world) where T : LevelFinishedScreenBase {
    var screen = add<T>(world + " finish");
    var box = screen.winningBox = add<WinningBoxRc>("winnings", screen);
    box.placeText = add<Text>("place", box);
    box.placeMultiplierImage = add<Image>("multiplier", box);
    box.coinAmountText = add<Text>("coins", box);
    box.doubleCoins = add<UIClickForwarder>("double coins", box);
    set(box, "_trophies", set(set(set(new WinningBoxRc.Trophies(), "_first", trophy(4)), "_second", trophy(2)), "_third", trophy(1)));
    screen.next = add<UIClickForwarder>("next", screen);
    screen.rateUs = add<UIClickForwarder>("rate us", screen);
    var worldName = add<WorldNameText>("world name", screen);
    worldName.text = worldName.gameObject.AddComponent<Text>();
    return screen;
  }

  public static string worldName(LevelFinishedScreenBase screen) => screen.GetComponentsInChildren<WorldNameText>()[0].text.text;

  public static Loader build(string gameConfigJson) {
    var dirt = add<ScreenDirt>("screen dirt");
    dirt.dirtPrefabs = new[] { new GameObject("dirt") { tag = "dirt" } };
    var loader = add<Loader>("loader");
    loader.gameConfigJson = gameConfigJson;
    loader.worlds = new[] { "Meadow", "Canyon" }.Select(name => {
      var world = add<WorldBinding>(name);
      world.finishScreenPrefab = finishScreenPrefab<LevelFinishedScreenBase>(name);
      world.plugins = new BaseGamePlugin[] { dirt };
      return world;
    }).ToArray();
    loader.screens = new Screen[] { add<PlayScreen>("play"), add<LevelFinishedScreenForwarder>("level finished") };
    loader.car = add<BaseCar>("car");
    add<WaterFloatSimple>("front float", loader.car);
    add<WaterFloatSimple>("back float", loader.car);
    return loader;
  }
}
