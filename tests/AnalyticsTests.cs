/*
 * Checks how batch redeem and batch restore analytics events render for Google Analytics, Firebase
 * and Flurry, and that LoaderAnalytics forwards reports only outside the editor. Each event is
 * built once with no failure text and once with an overlong failure string. Both forms are
 * compared field by field against the expected output of each backend, whose length limits differ.
 * A Recorder implementing LORVARELAnalytics collects every forwarded report so forwarding can be
 * observed.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Init;
using com.beltelor.GoogleAnalytics;
using com.beltelor.LORVARELGame.Analytics;
using com.beltelor.LORVARELLib.Functional;
using UnityEngine;
using Xunit;

public class AnalyticsTests {
  /// <summary>
  /// Both strings are longer than the limits the assertions expect: GA labels are cut to 500
  /// characters and Firebase failure values to 100, while Flurry keeps the full text and the
  /// 150-character code is kept whole everywhere.
  /// </summary>
  static readonly string longCode = new string('c', 150), longFailure = new string('f', 600);

  /// <summary>
  /// Firebase parameter values are objects, so they are turned into strings to compare with plain
  /// string dictionaries.
  /// </summary>
  static Dictionary<string, string> firebase(IFirebaseEvent e) => e.firebaseParams().ToDictionary(_ => _.Key, _ => _.Value.ToString());

  [Fact]
  public void batchRedeemForms() {
    var success = new AE_BatchRedeem("SPRING", F.none<string>());
    Assert.Equal(new GAEvent("batch_redeem", "success", "SPRING"), success.toGA());
    Assert.Equal(new Dictionary<string, string> { ["code"] = "SPRING" }, firebase(success));
    Assert.Equal(new Dictionary<string, string> { ["code"] = "SPRING" }, success.flurryParams());

    var failure = new AE_BatchRedeem(longCode, F.some(longFailure));
    // The error label is the first 500 of the 600 failure characters.
    Assert.Equal(new GAEvent("batch_redeem", "error", longFailure.Substring(0, 500)), failure.toGA());
    Assert.Equal(new Dictionary<string, string> { ["code"] = longCode, ["failure"] = longFailure.Substring(0, 100) }, firebase(failure));
    Assert.Equal(new Dictionary<string, string> { ["code"] = longCode, ["failure"] = longFailure }, failure.flurryParams());
  }

  [Fact]
  public void batchRestoreForms() {
    var success = new AE_BatchRestore(F.none<string>());
    // With no failure the label is null and neither parameter map gets any entry.
    Assert.Equal(new GAEvent("batch_restore", "success", null), success.toGA());
    Assert.Empty(success.firebaseParams());
    Assert.Empty(success.flurryParams());

    var failure = new AE_BatchRestore(F.some(longFailure));
    Assert.Equal(new GAEvent("batch_restore", "error", longFailure.Substring(0, 500)), failure.toGA());
    Assert.Equal(new Dictionary<string, string> { ["failure"] = longFailure.Substring(0, 100) }, firebase(failure));
    Assert.Equal(new Dictionary<string, string> { ["failure"] = longFailure }, failure.flurryParams());
  }

  class Recorder : LORVARELAnalytics {
    public readonly List<(IBaseAnalyticsEvent, bool)> reports = new List<(IBaseAnalyticsEvent, bool)>();
    public void report(IBaseAnalyticsEvent data, bool skipWhitelist) => reports.Add((data, skipWhitelist));
  }

  [Fact]
  public void loaderAnalyticsReportsOnlyInTheBuiltGame() {
    var recorder = new Recorder();
    var analytics = new LoaderAnalytics(recorder);
    var e = new AE_BatchRestore(F.none<string>());
    analytics.report(e, true);
    // Assert.Single checks that exactly one report arrived and returns it, so the event and the
    // skipWhitelist flag are shown to pass through unchanged.
    Assert.Equal((e, true), Assert.Single(recorder.reports));

    // The finally resets the static flag even if report throws, so later tests do not run in
    // editor mode.
    Application.isEditor = true;
    try { analytics.report(e, false); }
    finally { Application.isEditor = false; }
    // Still one report: the call made while isEditor was true was dropped.
    Assert.Single(recorder.reports);
  }
}
