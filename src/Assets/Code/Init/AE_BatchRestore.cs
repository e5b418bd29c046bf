/*
 * Reports the outcome of a batch restore as an analytics event for Google Analytics, Firebase and
 * Flurry, carrying only an optional failure message.
 */
using System.Collections.Generic;
using com.beltelor.GoogleAnalytics;
using com.beltelor.LORVARELGame;
using com.beltelor.LORVARELGame.Analytics;
using com.beltelor.LORVARELLib.Android.Bindings.com.google.firebase.analytics;
using com.beltelor.LORVARELLib.Extensions;
using com.beltelor.LORVARELLib.Functional;
using JetBrains.Annotations;

namespace Assets.Code.Init {
  public class AE_BatchRestore : IConvertableToGAEvent, IFirebaseEvent, IFlurryEvent {
    public readonly Option<string> failure;
    
    public string eventName { get { return "batch_restore"; } }
    
    public AE_BatchRestore(Option<string> failure) {
      this.failure = failure;
    }
    
    /// <summary>
    /// Success yields (batch_restore, success, null); a failure such as timeout yields
    /// (batch_restore, error, timeout), with the message trimmed to 500 characters.
    /// </summary>
    public GAEvent toGA() {
      return new GAEvent(
        eventName,
        failure.fold("success", _ => "error"),
        failure.fold(null as string, _ => _.trimTo(500))
      );
    }
    
    /// <summary>
    /// On success the Firebase and Flurry parameter maps stay empty, since failure is their only
    /// entry.
    /// </summary>
    public IDictionary<string, OneOf<string, long, double>> firebaseParams() {
      return FirebaseEvent.createEmptyParams()
        .addOptAnd("failure", failure.map(_ => _.firebaseParam()));
    }

    public IDictionary<string, string> flurryParams() {
      return FlurryEvent.createEmptyParams().addOptAnd("failure", failure);
    }
  }
}
