// Stand-in for the maker's shared library, which can't be had: a value that arrives later.
using System;
using System.Collections.Generic;

namespace com.beltelor.LORVARELLib.Concurrent {
  public class Future<A> {
    readonly List<Action<A>> listeners = new List<Action<A>>();
    bool completed;
    A result;

    public void onComplete(Action<A> action) {
      if (completed) action(result);
      else listeners.Add(action);
    }

    internal void complete(A value) {
      result = value;
      completed = true;
      foreach (var listener in listeners) listener(value);
      listeners.Clear();
    }
  }

  public class Promise<A> {
    public readonly Future<A> future = new Future<A>();

    public void complete(A value) => future.complete(value);
  }
}
