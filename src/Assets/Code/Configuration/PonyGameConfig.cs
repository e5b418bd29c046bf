/*
 * Defines a game config that carries only tilt-control settings, read from a single boolean key,
 * plus a small value type holding play button placement numbers. The config parser maps the tilt
 * parser's result into the config, so the whole config comes from that one key. The tilt struct
 * compares and hashes by its single flag, so two settings with the same flag are equal.
 */
using com.beltelor.LORVARELGame.Init;
using com.beltelor.LORVARELLib.Configuration;

namespace Assets.Code.Configuration {
  public class PonyGameConfig : IGameSpecificConfig, IImmediateConfig, IConfigWithTilt {
    public const uint version = 2;

    public TiltControlSettings tiltControlSettings { get; }

    public PonyGameConfig(TiltControlSettings tiltControlSettings) {
      this.tiltControlSettings = tiltControlSettings;
    }

    /// <summary>
    /// The path argument is discarded, and the config is built straight from the parsed tilt
    /// settings.
    /// </summary>
    public static readonly Config.Parser<PonyGameConfig> parser =
      TiltControlSettings.parser.map((path, tilt) => new PonyGameConfig(tilt));
  }

  public struct TiltControlSettings : System.IEquatable<TiltControlSettings> {
    public readonly bool enabled;

    
    public bool Equals(TiltControlSettings other) {
      return enabled == other.enabled;
    }

    /// <summary>
    /// A null or a boxed value of another type returns false; only a boxed TiltControlSettings is
    /// unboxed and compared by its flag.
    /// </summary>
    public override bool Equals(object obj) {
      if (ReferenceEquals(null, obj)) return false;
      return obj is TiltControlSettings && Equals((TiltControlSettings) obj);
    }

    /// <summary>
    /// Hashes the single field that Equals compares, so equal values always hash alike.
    /// </summary>
    public override int GetHashCode() {
      return enabled.GetHashCode();
    }

    public static bool operator ==(TiltControlSettings left, TiltControlSettings right) {
      return left.Equals(right);
    }

    public static bool operator !=(TiltControlSettings left, TiltControlSettings right) {
      return !left.Equals(right);
    }

    public TiltControlSettings(bool enabled) {
      this.enabled = enabled;
    }

    public override string ToString() {
      return "TiltControlSettings[enabled: " + enabled + ", ]";
    }

    /// <summary>
    /// Reads the boolean under the key tilt-buttons-enabled from the config object and wraps it as
    /// the enabled flag.
    /// </summary>
    public static readonly Config.Parser<TiltControlSettings> parser =
      Config.configParser.flatMapTry((path, cfg) => 
        new TiltControlSettings(cfg.getBool("tilt-buttons-enabled"))
      );
  }

  /// <summary>
  /// Holds right, top and scale values; unlike TiltControlSettings it defines no parser and no
  /// value equality.
  /// </summary>
  public struct PlayButtonPosNew {
    public readonly float right;
    public readonly float top;
    public readonly float scale;

    public PlayButtonPosNew(float right, float top, float scale) {
      this.right = right;
      this.top = top;
      this.scale = scale;
    }

    public override string ToString() {
      return "PlayButtonPosNew[" +
        "right: " + right + ", " +
        "top: " + top + ", " +
        "scale: " + scale + ", " +
        "]";
    }
  }
}
