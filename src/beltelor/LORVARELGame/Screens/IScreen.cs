using UnityEngine;

namespace beltelor.LORVARELGame.Screens {
  public interface IScreen {
    GameObject gameObject { get; }
  }

  /// <summary>
  /// Why a screen is being shown.
  /// </summary>
  public interface IScreenChangeIntent { }
}
