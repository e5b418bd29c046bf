using System.Collections.Generic;
using com.beltelor.GoogleAnalytics;
using com.beltelor.LORVARELLib.Functional;

namespace com.beltelor.LORVARELGame.Analytics {
  /// <summary>
  /// Sends analytics events; skipWhitelist sends one even when it is not whitelisted.
  /// </summary>
  public interface LORVARELAnalytics {
    void report(IBaseAnalyticsEvent data, bool skipWhitelist);
  }

  public interface IBaseAnalyticsEvent { }

  public interface IConvertableToGAEvent : IBaseAnalyticsEvent {
    GAEvent toGA();
  }

  public interface IFirebaseEvent : IBaseAnalyticsEvent {
    string eventName { get; }
    IDictionary<string, OneOf<string, long, double>> firebaseParams();
  }

  public interface IFlurryEvent : IBaseAnalyticsEvent {
    string eventName { get; }
    IDictionary<string, string> flurryParams();
  }

  public static class FlurryEvent {
    public static IDictionary<string, string> createEmptyParams() {
      return new Dictionary<string, string>();
    }
  }
}
