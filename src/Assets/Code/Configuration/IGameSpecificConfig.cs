namespace Assets.Code.Configuration {
  /// <summary>
  /// The part of the remote config that belongs to one game.
  /// </summary>
  public interface IGameSpecificConfig { }

  /// <summary>
  /// The part of the remote config that all games share.
  /// </summary>
  public class GameConfigCommon { }
}
