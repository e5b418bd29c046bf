/*
 * Spawns dirt prefabs picked by random when any floating part of the car splashes into something
 * tagged mud.
 */
using System.Linq;
using Assets.Code.Screens;
using Assets.Code.Utils;
using com.beltelor.LORVARELLib.Extensions;
using com.beltelor.LORVARELLib.Functional;
using com.beltelor.LORVARELLib.Reactive;
using UnityEngine;

namespace Assets.Code.GamePlugins {
  public class ScreenDirt : BaseGamePlugin {
    public GameObject[] dirtPrefabs;
    public float forceThreshold = 1;
    
    public override void init(WorldBinding world, PlayScreen playScreen, BaseCar car) {
      // Merges the splash streams of every WaterFloatSimple under the car into one stream, keeps
      // only mud-tagged hits, and passes them through onceEvery with a one-second window.
      car.GetComponentsInChildren<WaterFloatSimple>()
        .Select(_ => _.splash)
        .ToArray()
        .joinAll()
        .filter(_ => _.CompareTag("mud"))
        .onceEvery(1.second())
        .subscribe(_ => spawn());
    }

    private void spawn() {
      foreach (var dirtPrefab in dirtPrefabs.random()) {
        Instantiate(dirtPrefab);
      }
    }
  }
}
