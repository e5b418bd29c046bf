using com.beltelor.LORVARELLib.Reactive;
using UnityEngine;

namespace Assets.Code.Utils {
  /// <summary>
  /// A floating part of the car; splash gives the collider of what it enters.
  /// </summary>
  public class WaterFloatSimple : MonoBehaviour {
    readonly Subject<Collider> _splash = new Subject<Collider>();
    public IObservable<Collider> splash { get { return _splash; } }

    void OnTriggerEnter(Collider other) {
      _splash.push(other);
    }
  }
}
