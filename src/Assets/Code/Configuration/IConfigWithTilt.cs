/*
 * Lets configs expose tilt control settings without callers knowing the concrete config type.
 */
namespace Assets.Code.Configuration {
  public interface IConfigWithTilt {
    TiltControlSettings tiltControlSettings { get; }
  }
}
