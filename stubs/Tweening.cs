// Stand-in for the tween package: the components the game's prefabs hold, with no tweening.
using UnityEngine;

namespace DG.Tweening {
  public class DOTweenAnimation : MonoBehaviour { }
  public class DOTweenPath : MonoBehaviour { }
}
