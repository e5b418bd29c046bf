using Assets.Code.GamePlugins;
using UnityEngine;

namespace Assets.Code.Screens {
  /// <summary>
  /// A world's scene objects: its finish screen prefab and the plugins its levels run.
  /// </summary>
  public class WorldBinding : MonoBehaviour {
    public LevelFinishedScreenBase finishScreenPrefab;
    public BaseGamePlugin[] plugins;
  }

  public class PlayScreen : Screen { }

  public class BaseCar : MonoBehaviour { }
}
