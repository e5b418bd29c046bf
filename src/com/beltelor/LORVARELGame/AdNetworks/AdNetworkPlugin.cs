/*
 * Declares delegate types for ad network hooks: showing a banner with a boolean result, hiding it,
 * and optionally starting an incentivized ad whose future yields a boolean.
 */
using System.Collections.Immutable;
using com.beltelor.LORVARELGame.Analytics;
using com.beltelor.LORVARELGame.Init;
using com.beltelor.LORVARELLib.Concurrent;
using com.beltelor.LORVARELLib.Functional;
using com.beltelor.LORVARELLib.Reactive;
using JetBrains.Annotations;

namespace com.beltelor.LORVARELGame.AdNetworks {
  public delegate bool ShowBannerFn();
  
  public delegate void HideBannerFn();
  
  public delegate Option<Future<bool>> ShowIncentivizedFn();
}
