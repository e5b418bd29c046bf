using UnityEngine;

namespace Assets.Code.Currency {
  public class CarButtonWon : MonoBehaviour { }
}
