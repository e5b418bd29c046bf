/*
 * Wraps another analytics sink and forwards reports only in a built app; inside the Unity editor
 * every report is dropped without notice.
 */
using com.beltelor.LORVARELGame.Analytics;
using JetBrains.Annotations;
using UnityEngine;

namespace Assets.Code.Init {
  [PublicAPI]
  public class LoaderAnalytics : LORVARELAnalytics {
    private readonly LORVARELAnalytics backing;

    public LoaderAnalytics(LORVARELAnalytics backing) {
      this.backing = backing;
    }

    private static bool isApp { get { return !Application.isEditor; } }
    
    public void report(IBaseAnalyticsEvent data, bool skipWhitelist) {
      if (isApp) backing.report(data, skipWhitelist);
    }
  }
}
