/*
 * Describes the outcome of redeeming a code as one analytics event and converts it to Google
 * Analytics, Firebase and Flurry formats; an empty failure means success.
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
  public class AE_BatchRedeem : IConvertableToGAEvent, IFirebaseEvent, IFlurryEvent {
    public readonly string code;
    public readonly Option<string> failure;
    
    public string eventName { get { return "batch_redeem"; } }
    
    public AE_BatchRedeem(string code, Option<string> failure) {
      this.code = code;
      this.failure = failure;
    }
    
    /// <summary>
    /// With no failure this sends (batch_redeem, success, code); with failure expired it sends
    /// (batch_redeem, error, expired), dropping the code and trimming the message to 500
    /// characters.
    /// </summary>
    public GAEvent toGA() {
      return new GAEvent(
        eventName,
        failure.fold("success", _ => "error"),
        failure.fold(code, _ => _.trimTo(500))
      );
    }
    
    /// <summary>
    /// The code is added untrimmed while the failure uses the default trim, and failure is left out
    /// entirely when absent.
    /// </summary>
    public IDictionary<string, OneOf<string, long, double>> firebaseParams() {
      return FirebaseEvent.createEmptyParams()
        .addAnd("code", code.firebaseParam(FirebaseEvent.Trim.No))
        .addOptAnd("failure", failure.map(_ => _.firebaseParam()));
    }

    public IDictionary<string, string> flurryParams() {
      return FlurryEvent.createEmptyParams()
        .addAnd("code", code)
        .addOptAnd("failure", failure);
    }
  }
}
