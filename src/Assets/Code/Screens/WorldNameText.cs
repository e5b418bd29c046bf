using Assets.Code.Models;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Screens {
  /// <summary>
  /// Shows the world's name.
  /// </summary>
  public class WorldNameText : MonoBehaviour, IScreenElement {
    public Text text;

    public void init(WorldModel world) {
      text.text = world.binding.name;
    }
  }
}
