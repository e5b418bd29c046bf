using System;
using com.beltelor.LORVARELLib.Functional;

namespace Assets.Code.Screens.enums {
  public enum ScreensEnum { Play, LevelFinished }

  public static class ScreensEnumExts {
    /// <summary>
    /// Spaces are dropped, so "Level Finished" gives LevelFinished; an unknown name gives none.
    /// </summary>
    public static Option<ScreensEnum> parseScreensEnum(string name) {
      var enumName = name.Replace(" ", "");
      return Enum.IsDefined(typeof(ScreensEnum), enumName)
        ? F.some(Enum.Parse<ScreensEnum>(enumName))
        : F.none<ScreensEnum>();
    }
  }
}
