// Stand-in for the maker's shared library, which can't be had: its file path, click forwarder, ad
// listener helper, Firebase and Google Analytics event types.
using System.Collections.Generic;
using com.beltelor.LORVARELLib.Extensions;
using com.beltelor.LORVARELLib.Functional;
using com.beltelor.LORVARELLib.Reactive;
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.beltelor.LORVARELLib.Filesystem {
  public struct PathStr {
    public readonly string path;

    public PathStr(string path) { this.path = path; }
  }
}

namespace com.beltelor.LORVARELLib.Components {
  public class UIClickForwarder : MonoBehaviour, IPointerClickHandler {
    readonly Subject<Unit> clicks = new Subject<Unit>();
    public IObservable<Unit> onClick => clicks;

    public void OnPointerClick(PointerEventData eventData) => clicks.push(new Unit());
  }
}

namespace com.beltelor.LORVARELLib.Android.Ads {
  public static class BaseAdListener {
    public static void invoke(System.Action action) {
      if (action != null) action();
    }
  }
}

namespace com.beltelor.LORVARELLib.Android.Bindings.com.google.firebase.analytics {
  public static class FirebaseEvent {
    public enum Trim { No, Yes }

    /// <summary>Firebase's limit on the length of a parameter value.</summary>
    public const int MAX_PARAM_VALUE_LENGTH = 100;

    public static IDictionary<string, OneOf<string, long, double>> createEmptyParams() =>
      new Dictionary<string, OneOf<string, long, double>>();

    public static OneOf<string, long, double> firebaseParam(this string value, Trim trim = Trim.Yes) =>
      new OneOf<string, long, double>(trim == Trim.Yes ? value.trimTo(MAX_PARAM_VALUE_LENGTH) : value);
  }
}

namespace com.beltelor.GoogleAnalytics {
  public record GAEvent(string category, string action, string label);
}
