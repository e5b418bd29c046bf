/*
 * Exposes a buy-with-coins click forwarder and its coin price text for unlock screens.
 */
using com.beltelor.LORVARELLib.Components;
using UnityEngine.UI;

namespace Assets.Code.Screens.Unlock {
  public interface IHasBuyWithCoinsButton {
    UIClickForwarder buyWithCoins { get; }
    Text coinPrice { get; }
  }
}
