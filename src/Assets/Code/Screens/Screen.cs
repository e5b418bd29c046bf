/*
 * Base screen behaviour: a MonoBehaviour that is switched on and off through SetActive and
 * receives shared services through init. It derives a readable name and an optional ScreensEnum
 * value from its class name. ScreenForwarder extends it so that a new ForwardedScreen prefab
 * instance is built each time the selected world changes. It forwards back handling to that
 * instance.
 */
using Assets.Code.Configuration;
using Assets.Code.Models;
using Assets.Code.Platforms;
using Assets.Code.Screens.enums;
using Assets.Code.Screens.Events;
using Assets.Code.Screens.Forwarded;
using com.beltelor.LORVARELGame.Analytics;
using com.beltelor.LORVARELLib.Functional;
using com.beltelor.LORVARELLib.Reactive;
using UnityEngine;
using beltelor.LORVARELGame.Screens;
using Assets.Common.Scripts.Analytics;
using JetBrains.Annotations;

namespace Assets.Code.Screens {
  public abstract class Screen : MonoBehaviour, IScreen {
    public string nameSuffix { get; protected set; } = string.Empty;
    public virtual bool backButtonEnabled(GameFlavor flavor) => true;
    public virtual bool useBackground => true;
    public virtual bool recordInHistory => true;
    /// <summary>
    /// A read-only view of _blockScreenEvents, which starts at false.
    /// </summary>
    public IRxVal<bool> blockScreenEvents => _blockScreenEvents;

    protected IRxRef<bool> _blockScreenEvents = RxRef.a(false);

    protected IRxVal<WorldModel> selectedWorld;
    protected IObserver<ScreenEvent> eventStream;
    protected LORVARELAnalytics analytics;
    protected GameConfigCommon gameConfigCommon;
    protected IGameSpecificConfig gameConfig;

    public virtual void enable(IScreenChangeIntent intent) {
      gameObject.SetActive(true);
    }

    public virtual void disable() {
      gameObject.SetActive(false);
    }

    protected virtual void init() { }

    /// <summary>
    /// Returns recordInHistory, so screens that override it to false report that they should not be
    /// kept in history.
    /// </summary>
    public virtual bool disable(IScreen newScreen) {
      disable();
      return recordInHistory;
    }

    public string baseScreenName { get; protected set; }
    public Option<ScreensEnum> screenType { get; private set; }

    public void init(
      IRxVal<WorldModel> selectedWorld,
      IObserver<ScreenEvent> eventStream,
      LORVARELAnalytics analytics,
      GameConfigCommon gameConfigCommon,
      IGameSpecificConfig gameConfig
    ) {
      // Replace removes every occurrence of "Screen", and the regex then puts a space between each
      // lowercase-uppercase pair. For example, "LevelFinishedScreen" becomes "LevelFinished", then
      // "Level Finished".
      var nameWithoutPostfix = GetType().Name.Replace("Screen","");
      baseScreenName = System.Text.RegularExpressions.Regex.Replace(nameWithoutPostfix, "([a-z])([A-Z])", "$1 $2");
      // The result is an Option, so a name that does not parse leaves screenType empty.
      screenType = ScreensEnumExts.parseScreensEnum(baseScreenName);

      this.analytics = analytics;
      this.selectedWorld = selectedWorld;
      this.eventStream = eventStream;
      this.gameConfigCommon = gameConfigCommon;
      this.gameConfig = gameConfig;

      // The hook runs last, so overrides such as ScreenForwarder.init can rely on selectedWorld
      // and the other fields, and can replace baseScreenName.
      init();
    }

    public override string ToString() => $"{nameof(Screen)}[{this.analyticsScreenName()}]";

    public virtual bool handleBack() => false;
    GameObject IScreen.gameObject => gameObject;
  }

  public abstract class ScreenForwarder<Scr> : Screen where Scr : ForwardedScreen {
    [System.NonSerialized]
    public Scr currentScreen = null;

    protected abstract Scr getScreen(WorldModel world);
    protected abstract ISubscription initScreen();
    protected abstract string screenName { get; }

    protected override void init() {
      // Overwrites the name derived from the class name with the forwarder's own screenName.
      baseScreenName = screenName;
      Option<ISubscription> lastSub = Option<ISubscription>.None;
      // On each world emission, the previous initScreen subscription is dropped and the old
      // instance is destroyed before a new one is built. This stops handlers from the old screen
      // from staying attached.
      selectedWorld.subscribe(w => {
        foreach(var sub in lastSub) sub.unsubscribe();
        if (currentScreen) Destroy(currentScreen.gameObject);
        
        currentScreen = Instantiate(getScreen(w));
        // Passing false keeps the prefab's local transform relative to this forwarder.
        currentScreen.transform.SetParent(transform, false);

        currentScreen.init(selectedWorld.value, eventStream, analytics, gameConfig, gameConfigCommon);
        // The subscription is kept so that the next world change can unsubscribe it.
        lastSub = initScreen().some();
      });
    }

    /// <summary>
    /// Back handling is decided entirely by the current forwarded instance.
    /// </summary>
    public override bool handleBack() => currentScreen.handleBack();
  }
}
