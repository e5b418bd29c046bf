// Stand-in for the maker's shared library, which can't be had: the reactive streams the game calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.beltelor.LORVARELLib.Reactive {
  public interface ISubscription {
    void unsubscribe();
  }

  public interface IObserver<in A> {
    void push(A value);
  }

  public interface IObservable<out A> {
    ISubscription subscribe(Action<A> onEvent);
  }

  public interface IRxVal<out A> : IObservable<A> {
    A value { get; }
  }

  public interface IRxRef<A> : IRxVal<A> {
    new A value { get; set; }
  }

  public class Subscription : ISubscription {
    readonly Action onUnsubscribe;

    public Subscription(Action onUnsubscribe) { this.onUnsubscribe = onUnsubscribe; }

    public void unsubscribe() => onUnsubscribe();
  }

  public class Subject<A> : IObservable<A>, IObserver<A> {
    readonly List<Action<A>> observers = new List<Action<A>>();

    public void push(A value) {
      foreach (var observer in observers.ToArray()) observer(value);
    }

    public ISubscription subscribe(Action<A> onEvent) {
      observers.Add(onEvent);
      return new Subscription(() => observers.Remove(onEvent));
    }
  }

  /// <summary>A value that pushes every new value; a new subscriber gets the current one at once.</summary>
  public class RxRef<A> : IRxRef<A> {
    readonly Subject<A> changes = new Subject<A>();
    A current;

    public RxRef(A value) { current = value; }

    public A value {
      get => current;
      set {
        current = value;
        changes.push(value);
      }
    }

    public ISubscription subscribe(Action<A> onEvent) {
      var subscription = changes.subscribe(onEvent);
      onEvent(current);
      return subscription;
    }
  }

  public static class RxRef {
    public static IRxRef<A> a<A>(A value) => new RxRef<A>(value);
  }

  public static class ObservableOps {
    class Observable<A> : IObservable<A> {
      readonly Func<Action<A>, ISubscription> onSubscribe;

      public Observable(Func<Action<A>, ISubscription> onSubscribe) { this.onSubscribe = onSubscribe; }

      public ISubscription subscribe(Action<A> onEvent) => onSubscribe(onEvent);
    }

    public static IObservable<A> filter<A>(this IObservable<A> source, Func<A, bool> predicate) =>
      new Observable<A>(onEvent => source.subscribe(a => { if (predicate(a)) onEvent(a); }));

    /// <summary>Passes a value, then drops values until duration has passed since it (by Time.time).</summary>
    public static IObservable<A> onceEvery<A>(this IObservable<A> source, TimeSpan duration) =>
      new Observable<A>(onEvent => {
        float? lastPassed = null;
        return source.subscribe(a => {
          if (lastPassed.HasValue && Time.time - lastPassed.Value < duration.TotalSeconds) return;
          lastPassed = Time.time;
          onEvent(a);
        });
      });

    public static IObservable<A> joinAll<A>(this IEnumerable<IObservable<A>> sources) =>
      new Observable<A>(onEvent => {
        var subscriptions = sources.Select(_ => _.subscribe(onEvent)).ToArray();
        return new Subscription(() => { foreach (var subscription in subscriptions) subscription.unsubscribe(); });
      });
  }
}
