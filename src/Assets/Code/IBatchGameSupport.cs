/*
 * Lets a game supply a batch config, or none, built from its world models, a reactive unlock-all
 * flag, analytics and a dialog factory.
 */
using System.Collections.Immutable;
using Assets.Code.Models;
using Assets.Code.Screens.Factories;
using com.beltelor.LORVARELGame;
using com.beltelor.LORVARELGame.Analytics;
using com.beltelor.LORVARELLib.Functional;
using com.beltelor.LORVARELLib.Reactive;

namespace Assets.Code {
  public interface IBatchGameSupport {
    Option<BatchCfg> createBatchCfg(
      ImmutableArray<WorldModel> wModels, IRxRef<bool> batchUnlockedAll,
      LORVARELAnalytics analytics, DialogFactory dialogFactory
    );
  }
}
