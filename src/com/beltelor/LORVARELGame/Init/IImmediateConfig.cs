namespace com.beltelor.LORVARELGame.Init {
  /// <summary>
  /// A config that is ready as soon as it is parsed.
  /// </summary>
  public interface IImmediateConfig { }
}
