/*
 * Base for a screen that a forwarder instantiates: the public init stores the world, event sink,
 * analytics and configs, runs the subclass hook, and then passes the world to every IScreenElement
 * found among its children.
 */
using System.Collections.Generic;
using Assets.Code.Configuration;
using Assets.Code.Models;
using Assets.Code.Screens.Events;
using com.beltelor.LORVARELGame.Analytics;
using com.beltelor.LORVARELLib.Reactive;
using UnityEngine.EventSystems;

namespace Assets.Code.Screens.Forwarded {
  public class ForwardedScreen : UIBehaviour {
    protected WorldModel world;
    protected IObserver<ScreenEvent> eventStream;
    protected LORVARELAnalytics analytics;
    protected GameConfigCommon gameConfigCommon;
    protected IGameSpecificConfig gameConfig;

    /// <summary>
    /// Subclass hook; it runs after all fields are set but before any child element is initialised.
    /// </summary>
    protected virtual void init() { }

    public void init(WorldModel world, IObserver<ScreenEvent> eventStream, LORVARELAnalytics analytics, IGameSpecificConfig gameConfig, GameConfigCommon gameConfigCommon) {
      this.world = world;
      this.eventStream = eventStream;
      this.analytics = analytics;
      this.gameConfig = gameConfig;
      this.gameConfigCommon = gameConfigCommon;

      init();

      // Passing true includes inactive children, so hidden elements also get the world.
      GetComponentsInChildren(true, list);
      foreach (var element in list) {
        element.init(world);
      }
      list.Clear();
    }
    /// <summary>
    /// Shared by every instance to avoid allocating per call; it is cleared after each use so that
    /// the next call starts empty.
    /// </summary>
    static readonly List<IScreenElement> list = new List<IScreenElement>();

    public virtual bool handleBack() {
      return false;
    }
  }
}
