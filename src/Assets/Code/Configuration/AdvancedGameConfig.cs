/*
 * Wraps parsed AdvancedSettings as a game-specific, immediate config, built by mapping the
 * settings parser's result into this class.
 */
using com.beltelor.LORVARELLib.Configuration;
using com.beltelor.LORVARELGame.Init;
using com.beltelor.LORVARELLib.Extensions;

namespace Assets.Code.Configuration {
  public class AdvancedGameConfig : IGameSpecificConfig, IImmediateConfig {
    public const uint version = 2;

    public readonly AdvancedSettings advancedSettings;

    public AdvancedGameConfig(AdvancedSettings advancedSettings) {
      this.advancedSettings = advancedSettings;
    }

    public override string ToString() {
      return "AdvancedGameConfig[advancedSettings: " + advancedSettings + "]";
    }

    /// <summary>
    /// Reuses the AdvancedSettings parser and ignores the path argument, so only the parsed
    /// settings reach the constructor.
    /// </summary>
    public static readonly Config.Parser<AdvancedGameConfig> parser =
      AdvancedSettings.parser.map((path, s) => new AdvancedGameConfig(s));
  }
}
