// Stand-in for the maker's shared library, which can't be had: remote config parsing over
// System.Text.Json.
using System;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace com.beltelor.LORVARELLib.Configuration {
  public interface IConfig {
    /// <summary>Throws when the key is missing or not a boolean.</summary>
    bool getBool(string key);
  }

  public static class Config {
    public class ParseException : Exception {
      public ParseException(string path, string why) : base("Can't parse config at '" + path + "': " + why) { }
    }

    /// <summary>Reads a value from the JSON node at a path; a failure throws ParseException.</summary>
    public class Parser<A> {
      readonly Func<string, JsonNode, A> parseNode;

      public Parser(Func<string, JsonNode, A> parseNode) { this.parseNode = parseNode; }

      public Parser<B> map<B>(Func<string, A, B> mapper) =>
        new Parser<B>((path, node) => mapper(path, parseNode(path, node)));

      public Parser<B> flatMapTry<B>(Func<string, A, B> mapper) =>
        new Parser<B>((path, node) => {
          var a = parseNode(path, node);
          try { return mapper(path, a); }
          catch (Exception e) { throw new ParseException(path, e.Message); }
        });

      public A parse(string json) {
        JsonNode node;
        try { node = JsonNode.Parse(json); }
        catch (JsonException e) { throw new ParseException("root", e.Message); }
        return parseNode("root", node);
      }
    }

    public static readonly Parser<IConfig> configParser = new Parser<IConfig>((path, node) =>
      node is JsonObject obj
        ? new JsonConfig(obj)
        : throw new ParseException(path, "expected an object, got " + (node == null ? "null" : node.GetValueKind().ToString()))
    );

    class JsonConfig : IConfig {
      readonly JsonObject obj;

      public JsonConfig(JsonObject obj) { this.obj = obj; }

      public bool getBool(string key) {
        if (!obj.TryGetPropertyValue(key, out var node)) throw new Exception("'" + key + "' is missing");
        var kind = node == null ? JsonValueKind.Null : node.GetValueKind();
        if (kind != JsonValueKind.True && kind != JsonValueKind.False) throw new Exception("'" + key + "' is not a boolean: " + kind);
        return kind == JsonValueKind.True;
      }
    }
  }
}
