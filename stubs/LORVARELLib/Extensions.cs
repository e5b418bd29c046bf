// Stand-in for the maker's shared library, which can't be had: the extension methods the game calls.
using System;
using System.Collections.Generic;
using com.beltelor.LORVARELLib.Functional;

namespace com.beltelor.LORVARELLib.Extensions {
  public static class StringExts {
    public static string trimTo(this string s, int length) => s.Length <= length ? s : s.Substring(0, length);
  }

  public static class ArrayExts {
    public static Option<A> random<A>(this A[] array) =>
      array.Length == 0 ? F.none<A>() : F.some(array[Random.Shared.Next(array.Length)]);
  }

  public static class IntExts {
    public static TimeSpan second(this int seconds) => TimeSpan.FromSeconds(seconds);
  }

  public static class DictionaryExts {
    public static IDictionary<K, V> addAnd<K, V>(this IDictionary<K, V> dict, K key, V value) {
      dict.Add(key, value);
      return dict;
    }

    public static IDictionary<K, V> addOptAnd<K, V>(this IDictionary<K, V> dict, K key, Option<V> value) {
      foreach (var v in value) dict.Add(key, v);
      return dict;
    }
  }
}
