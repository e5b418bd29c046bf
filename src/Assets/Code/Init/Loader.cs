using System.Linq;
using AnalyticsServices;
using Assets.Code.Configuration;
using Assets.Code.Models;
using Assets.Code.Screens;
using Assets.Code.Screens.Events;
using com.beltelor.LORVARELGame.Analytics;
using com.beltelor.LORVARELLib.Configuration;
using com.beltelor.LORVARELLib.Reactive;
using UnityEngine;

namespace Assets.Code.Init {
  /// <summary>
  /// The start: the first scene holds it and sets its fields.
  /// </summary>
  public class Loader : MonoBehaviour {
    public string gameConfigJson;
    public WorldBinding[] worlds;
    public Screen[] screens;
    public BaseCar car;

    public IRxRef<WorldModel> selectedWorld { get; private set; }
    public LORVARELAnalytics analytics { get; private set; }

    void Start() {
      PonyGameConfig gameConfig;
      try {
        gameConfig = PonyGameConfig.parser.parse(gameConfigJson);
      }
      catch (Config.ParseException e) {
        Debug.LogError(e.Message);
        return;
      }

      analytics = new LoaderAnalytics(new LoggingAnalytics());
      selectedWorld = RxRef.a(new WorldModel(worlds[0]));
      var eventStream = new Subject<ScreenEvent>();
      var gameConfigCommon = new GameConfigCommon();
      foreach (var screen in screens) {
        screen.init(selectedWorld, eventStream, analytics, gameConfigCommon, gameConfig);
      }

      var world = selectedWorld.value.binding;
      var playScreen = screens.OfType<PlayScreen>().First();
      foreach (var plugin in world.plugins) {
        plugin.init(world, playScreen, car);
      }
    }
  }
}
