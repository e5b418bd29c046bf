namespace Assets.Code.Models {
  public class LevelCompletedData {
    public readonly FinishPlace place;
    public readonly int coins;

    public LevelCompletedData(FinishPlace place, int coins) {
      this.place = place;
      this.coins = coins;
    }
  }

  /// <summary>
  /// 1 for the winner.
  /// </summary>
  public struct FinishPlace {
    public readonly int place;

    public FinishPlace(int place) {
      this.place = place;
    }
  }

  public class LevelId { }
  public class AdvancedLevelResult { }
  public class GameCoinsModel { }
  public class GameCoinsView { }
}
