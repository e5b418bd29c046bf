/*
 * Checks that the game config parser reads the tilt-buttons-enabled boolean and rejects a missing
 * or non-boolean value with a Config.ParseException naming the key. It also checks that the
 * advanced config parser keeps the parsed object for key lookups and rejects input that is not an
 * object.
 */
using Assets.Code.Configuration;
using com.beltelor.LORVARELLib.Configuration;
using Xunit;

public class ConfigTests {
  [Fact]
  public void gameConfigReadsTilt() {
    Assert.Equal(new TiltControlSettings(true), PonyGameConfig.parser.parse("{\"tilt-buttons-enabled\": true}").tiltControlSettings);
  }

  [Theory]
  [InlineData("{}", "'tilt-buttons-enabled' is missing")]
  [InlineData("{\"tilt-buttons-enabled\": \"yes\"}", "'tilt-buttons-enabled' is not a boolean")]
  public void gameConfigWithoutABooleanTiltFails(string json, string why) {
    // Only the reason fragment has to appear in the exception message, not the whole text.
    Assert.Contains(why, Assert.Throws<Config.ParseException>(() => PonyGameConfig.parser.parse(json)).Message);
  }

  [Fact]
  public void advancedConfigWrapsTheSettingsObject() {
    Assert.False(AdvancedGameConfig.parser.parse("{\"ads\": false}").advancedSettings.config.getBool("ads"));
    Assert.Contains("expected an object", Assert.Throws<Config.ParseException>(() => AdvancedGameConfig.parser.parse("[]")).Message);
  }
}
