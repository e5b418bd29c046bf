/*
 * Base component for gameplay plugins that are set up through init with the world, play screen and
 * car.
 */
using Assets.Code.Screens;

namespace Assets.Code.GamePlugins {
  public abstract class BaseGamePlugin : UnityEngine.MonoBehaviour {
    public abstract void init(WorldBinding world, PlayScreen playScreen, BaseCar car);
  }
}
