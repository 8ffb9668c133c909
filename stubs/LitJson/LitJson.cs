// Stand-in for LitJSON: JsonMapper.ToObject reads JSON text into a JsonData tree; the parsing itself is handed
// on to System.Text.Json. Read-only: the scripts only read the game's data file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace LitJson
{
    public static class JsonMapper
    {
        static readonly JsonDocumentOptions Options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };

        // Throws System.Text.Json.JsonException when the text is not JSON.
        public static JsonData ToObject(string json)
        {
            using var document = JsonDocument.Parse(json, Options);
            return JsonData.From(document.RootElement.Clone());
        }
    }

    // One JSON value. A JSON null inside an object or array is given as a null JsonData, as LitJSON does.
    public class JsonData
    {
        readonly JsonElement element;
        List<string> keys;

        JsonData(JsonElement element) => this.element = element;

        internal static JsonData From(JsonElement e) => e.ValueKind == JsonValueKind.Null ? null : new JsonData(e);

        public bool IsObject => element.ValueKind == JsonValueKind.Object;
        public bool IsArray => element.ValueKind == JsonValueKind.Array;
        public bool IsString => element.ValueKind == JsonValueKind.String;
        public bool IsBoolean => element.ValueKind is JsonValueKind.True or JsonValueKind.False;
        bool IsNumber => element.ValueKind == JsonValueKind.Number;
        // A number is an int if it fits one, else a long if it fits one, else a double (as LitJSON reads it).
        public bool IsInt => IsNumber && element.TryGetInt32(out _);
        public bool IsLong => IsNumber && !IsInt && element.TryGetInt64(out _);
        public bool IsDouble => IsNumber && !element.TryGetInt64(out _);

        // An object's keys in file order.
        public ICollection<string> Keys => keys ??= IsObject
            ? element.EnumerateObject().Select(p => p.Name).ToList()
            : throw new InvalidOperationException("JsonData is not an object: " + element.ValueKind);

        public int Count => IsArray ? element.GetArrayLength() : Keys.Count;

        public bool ContainsKey(string key) => Keys.Contains(key);

        // A missing key throws KeyNotFoundException.
        public JsonData this[string key] => IsObject
            ? From(element.GetProperty(key))
            : throw new InvalidOperationException("JsonData is not an object: " + element.ValueKind);

        // An array's element, or an object's value at that position.
        public JsonData this[int index] => From(IsObject ? element.EnumerateObject().ElementAt(index).Value : element[index]);

        public static explicit operator string(JsonData d) => d == null ? null : d.IsString ? d.element.GetString() : throw d.CastError("string");
        public static explicit operator int(JsonData d) => d.IsInt ? d.element.GetInt32() : throw d.CastError("int");
        public static explicit operator long(JsonData d) => d.IsInt || d.IsLong ? d.element.GetInt64() : throw d.CastError("long");
        public static explicit operator double(JsonData d) => d.IsNumber ? d.element.GetDouble() : throw d.CastError("double");
        public static explicit operator float(JsonData d) => (float)(double)d;
        public static explicit operator bool(JsonData d) => d.IsBoolean ? d.element.GetBoolean() : throw d.CastError("bool");

        InvalidCastException CastError(string type) => new InvalidCastException($"JsonData {element.GetRawText()} does not hold a {type}");

        // A string's text, a number's text as written, True/False, and JSON for an object or array.
        public override string ToString() => element.ValueKind switch
        {
            JsonValueKind.String => element.GetString(),
            JsonValueKind.True => "True",
            JsonValueKind.False => "False",
            _ => element.GetRawText(),
        };
    }
}
