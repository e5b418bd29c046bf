using Assets.Code.Screens;

namespace Assets.Common.Scripts.Analytics {
  public static class ScreenAnalytics {
    public static string analyticsScreenName(this Screen screen) {
      return screen.baseScreenName + screen.nameSuffix;
    }
  }
}
