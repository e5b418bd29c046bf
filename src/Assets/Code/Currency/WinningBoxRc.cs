/*
 * Extends the winnings box with place-based trophy data and extra animations, images and particle
 * references for showing a finishing place and its multiplier. Trophy data is serialized per place
 * in nested structs. A lookup maps a finishing place to its trophy, and the first-place multiplier
 * is exposed as a denominator.
 */
using System;
using Assets.Code.Models;
using com.beltelor.LORVARELLib.Extensions;
using com.beltelor.LORVARELLib.Functional;
using DG.Tweening;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Debug = System.Diagnostics.Debug;

namespace Assets.Code.Currency {
  [PublicAPI]
  public class WinningBoxRc : WinningsBox {
    public DOTweenAnimation placeMultiplierAnimation;
    public DOTweenAnimation placeTextAnimation;
    public DOTweenAnimation amountAnimation;
    
    public Text placeText;
    public Image placeMultiplierImage;
    public DOTweenPath trophyMultiplierParticles;
    public ParticleSystem finishMultiplierParticle;
    public Transform[] trophyParticlePositions;
    public Transform wonButtons;
    public Image background;

    /// <summary>
    /// FormerlySerializedAs lets Unity load data saved under the old field name into this renamed
    /// private field.
    /// </summary>
    [SerializeField, FormerlySerializedAs("trophies")]
    Trophies _trophies;
    /// <summary>
    /// Trophies is a struct, so this getter hands out a copy, and changes made to it do not reach
    /// the serialized field.
    /// </summary>
    public Trophies trophies { get { return _trophies; } }
    
    [Serializable]
    public struct Trophies {
      [SerializeField, FormerlySerializedAs("first")] private TrophyData _first;
      [SerializeField, FormerlySerializedAs("second")] private TrophyData _second;
      [SerializeField, FormerlySerializedAs("third")] private TrophyData _third;

      public TrophyData first { get { return _first; } }
      public TrophyData second { get { return _second; } }
      public TrophyData third { get { return _third; } }

      /// <summary>
      /// Only places 1 to 3 have trophies; any other place number, such as 4 or 0, yields none.
      /// </summary>
      public Option<TrophyData> trophyByPlace(FinishPlace place) {
        switch (place.place) {
          case 1  : return F.some(_first);
          case 2  : return F.some(_second);
          case 3  : return F.some(_third);
          default : return F.none<TrophyData>();
        }
      }
    }
    
    [Serializable]
    public struct TrophyData {
      [SerializeField, FormerlySerializedAs("trophySprite")] private Sprite _trophySprite;
      [SerializeField, FormerlySerializedAs("multiplierSprite")] private Sprite _multiplierSprite;
      [SerializeField, FormerlySerializedAs("multiplier")] private int _multiplier;

      public Sprite trophySprite { get { return _trophySprite; } }
      public Sprite multiplierSprite { get { return _multiplierSprite; } }
      public int multiplier { get { return _multiplier; } }
    }

    /// <summary>
    /// Reads the first-place trophy multiplier on each access, so with a first-place multiplier of
    /// 3 this returns 3.
    /// </summary>
    public int denominator { get { return trophies.first.multiplier; } }
  }
}
