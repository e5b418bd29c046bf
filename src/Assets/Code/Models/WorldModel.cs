using Assets.Code.Screens;

namespace Assets.Code.Models {
  public class WorldModel {
    public readonly WorldBinding binding;

    public WorldModel(WorldBinding binding) {
      this.binding = binding;
    }
  }
}
