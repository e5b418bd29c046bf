// Stand-in for the analytics services (Google Analytics, Firebase, Flurry): logs each event in the
// form each service would be sent it, instead of sending it.
using System.Linq;
using com.beltelor.LORVARELGame.Analytics;
using UnityEngine;

namespace AnalyticsServices {
  public class LoggingAnalytics : LORVARELAnalytics {
    public void report(IBaseAnalyticsEvent data, bool skipWhitelist) {
      if (data is IConvertableToGAEvent ga) Debug.Log("GA: " + ga.toGA());
      if (data is IFirebaseEvent firebase)
        Debug.Log("Firebase " + firebase.eventName + ": {" + string.Join(", ", firebase.firebaseParams().Select(_ => _.Key + "=" + _.Value)) + "}");
      if (data is IFlurryEvent flurry)
        Debug.Log("Flurry " + flurry.eventName + ": {" + string.Join(", ", flurry.flurryParams().Select(_ => _.Key + "=" + _.Value)) + "}");
    }
  }
}
