namespace com.beltelor.LORVARELGame {
  /// <summary>
  /// The promo-code setup of a game.
  /// </summary>
  public class BatchCfg { }
}
