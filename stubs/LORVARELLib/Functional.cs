// Stand-in for the maker's shared library, which can't be had: the functional types the game calls.
using System;
using System.Collections.Generic;

namespace com.beltelor.LORVARELLib.Functional {
  public struct Option<A> {
    public static readonly Option<A> None = new Option<A>();

    readonly bool isSome;
    readonly A value;

    public Option(A value) {
      this.value = value;
      isSome = true;
    }

    public B fold<B>(B ifNone, Func<A, B> ifSome) => isSome ? ifSome(value) : ifNone;

    public Option<B> map<B>(Func<A, B> mapper) => isSome ? new Option<B>(mapper(value)) : Option<B>.None;

    public IEnumerator<A> GetEnumerator() {
      if (isSome) yield return value;
    }
  }

  public static class F {
    public static Option<A> some<A>(this A value) => new Option<A>(value);
    public static Option<A> none<A>() => Option<A>.None;
  }

  public struct Unit { }

  public class Tpl<A, B> { }

  public struct OneOf<A, B, C> {
    readonly object value;

    public OneOf(A a) { value = a; }

    public override string ToString() => value.ToString();
  }
}
