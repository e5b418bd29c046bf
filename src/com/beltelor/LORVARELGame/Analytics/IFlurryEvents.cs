/*
 * Marks an analytics event that expands into a list of Flurry events, letting one reported event
 * carry several Flurry entries.
 */
using System.Collections.Immutable;
using Assets.Code.BuildTools;
using Assets.Code.Configuration;
using Assets.Code.Models;
using Assets.Code.Screens.Factories;
using JetBrains.Annotations;
using com.beltelor.GoogleAnalytics;
using System.Runtime.CompilerServices;
using com.beltelor.LORVARELGame.Analytics;
using com.beltelor.LORVARELLib.Extensions;
using com.beltelor.LORVARELLib.Functional;
using com.beltelor.LORVARELLib.Android.Bindings.com.google.firebase.analytics;
namespace com.beltelor.LORVARELGame.Analytics {
  public interface IFlurryEvents : IBaseAnalyticsEvent {
    ImmutableList<IFlurryEvent> flurryEvents { get; }
  }
}
