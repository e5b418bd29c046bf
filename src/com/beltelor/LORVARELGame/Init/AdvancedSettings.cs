using com.beltelor.LORVARELLib.Configuration;

namespace com.beltelor.LORVARELGame.Init {
  /// <summary>
  /// The advanced section of the remote config, kept as the config it parsed to.
  /// </summary>
  public class AdvancedSettings {
    public readonly IConfig config;

    public AdvancedSettings(IConfig config) {
      this.config = config;
    }

    public static readonly Config.Parser<AdvancedSettings> parser =
      Config.configParser.map((path, cfg) => new AdvancedSettings(cfg));
  }
}
