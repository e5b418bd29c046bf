/*
 * Screen parts that set themselves up from a world model through init.
 */
using Assets.Code.Models;

namespace Assets.Code.Screens {
  public interface IScreenElement {
    void init(WorldModel world);
  }
}
