/*
 * Spins its transform continuously by rotation degrees per second in the chosen space; reset
 * restores the local rotation recorded at Start.
 */
using UnityEngine;

namespace Assets.Code.Utils {
  public class RotateAnimation : MonoBehaviour {
    public Vector3 rotation;
    public Space space = Space.Self;

    private Quaternion initial;

    void Start() {
      initial = transform.localRotation;
    }

    void Update() {
      // Scaling by deltaTime keeps speed frame-rate independent: rotation (0, 0, 90) turns a
      // quarter turn per second.
      transform.Rotate(rotation * Time.deltaTime, this.space);
    }

    public void reset() {
      transform.localRotation = initial;
    }
  }
}
