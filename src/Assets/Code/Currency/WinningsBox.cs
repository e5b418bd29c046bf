/*
 * Serves as a plain holder of inspector-assigned scene references for a winnings box UI, covering
 * clickable areas, text, images, tween animations and particle effects. It defines no behaviour
 * itself and is extended by WinningBoxRc.
 */
using com.beltelor.LORVARELLib.Components;
using DG.Tweening;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Currency {
  [PublicAPI]
  public class WinningsBox : MonoBehaviour {
    public UIClickForwarder box;
    public UIClickForwarder doubleCoins;

    public Text coinAmountText;
    public CarButtonWon carButton;
    public Image boxClosed;
    public Image boxOpenCoins;
    
    public DOTweenAnimation boxPopAnimation;
    public DOTweenAnimation doubleUpAnimation;
    public DOTweenAnimation doubleAdAnimation;
    
    public ParticleSystem openingFlash;
    public ParticleSystem openingFlashBang;
    public ParticleSystem glitter;

    public Image spinningShine;
    public Image shine;
  }
}
