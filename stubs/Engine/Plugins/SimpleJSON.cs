// Stand-in for the SimpleJSON library, on System.Text.Json: JSON.Parse gives a tree of JSONNode read
// by key or index. A missing key gives a node equal to null whose Value is "", so lookups chain
// without checks; objects keep their keys in document order.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        // Null for blank text; throws JsonException for text that is not JSON.
        public static JSONNode Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            JsonDocumentOptions options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
            using (JsonDocument doc = JsonDocument.Parse(text, options))
                return JSONNode.From(doc.RootElement);
        }
    }

    public class JSONNode
    {
        enum Kind { Object, Array, String, Number, Bool, Null, Missing }

        static readonly JSONNode missing = new JSONNode(Kind.Missing, string.Empty);

        readonly Kind kind;
        readonly string value;
        readonly List<string> keys = new List<string>();
        readonly Dictionary<string, JSONNode> fields = new Dictionary<string, JSONNode>();
        readonly List<JSONNode> items = new List<JSONNode>();

        JSONNode(Kind kind, string value)
        {
            this.kind = kind;
            this.value = value;
        }

        internal static JSONNode From(JsonElement e)
        {
            switch (e.ValueKind) {
                case JsonValueKind.Object:
                    JSONNode o = new JSONNode(Kind.Object, string.Empty);
                    foreach (JsonProperty p in e.EnumerateObject()) {
                        if (!o.fields.ContainsKey(p.Name))
                            o.keys.Add(p.Name);
                        o.fields[p.Name] = From(p.Value);
                    }
                    return o;
                case JsonValueKind.Array:
                    JSONNode a = new JSONNode(Kind.Array, string.Empty);
                    foreach (JsonElement item in e.EnumerateArray())
                        a.items.Add(From(item));
                    return a;
                case JsonValueKind.String:
                    return new JSONNode(Kind.String, e.GetString());
                case JsonValueKind.Number:
                    return new JSONNode(Kind.Number, e.GetRawText());
                case JsonValueKind.True:
                case JsonValueKind.False:
                    return new JSONNode(Kind.Bool, e.GetRawText());
                default:
                    return new JSONNode(Kind.Null, string.Empty);
            }
        }

        bool IsNull { get { return kind == Kind.Missing || kind == Kind.Null; } }

        /// <summary>
        /// Unlike SimpleJSON, whose indexers and Value can also assign (a missing key is created on
        /// assignment), this stub's nodes are read-only once parsed.
        /// </summary>
        public JSONNode this[string key]
        {
            get
            {
                JSONNode node;
                return key != null && fields.TryGetValue(key, out node) ? node : missing;
            }
        }

        // An array's item, or an object's value in document order.
        public JSONNode this[int index]
        {
            get
            {
                if (kind == Kind.Array)
                    return index >= 0 && index < items.Count ? items[index] : missing;
                return index >= 0 && index < keys.Count ? fields[keys[index]] : missing;
            }
        }

        // The text of a string, number or boolean; "" for anything else.
        public string Value { get { return value; } }

        public int Count { get { return kind == Kind.Array ? items.Count : keys.Count; } }

        public IEnumerable<string> Keys { get { return keys.ToArray(); } }

        public int AsInt
        {
            get
            {
                int v;
                return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
            }
        }

        public float AsFloat
        {
            get
            {
                float v;
                return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f;
            }
        }

        // "true"/"false" as written (any case); otherwise any non-empty value is true, "0" included.
        public bool AsBool
        {
            get
            {
                bool v;
                return bool.TryParse(value, out v) ? v : value.Length > 0;
            }
        }

        public static implicit operator string(JSONNode node)
        {
            return node == null ? null : node.value;
        }

        // A missing key or a JSON null equals null; otherwise nodes compare by reference.
        public static bool operator ==(JSONNode a, object b)
        {
            if (ReferenceEquals(a, b))
                return true;
            bool aNull = ReferenceEquals(a, null) || a.IsNull;
            JSONNode bNode = b as JSONNode;
            bool bNull = b == null || (!ReferenceEquals(bNode, null) && bNode.IsNull);
            return aNull && bNull;
        }

        public static bool operator !=(JSONNode a, object b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // The node as JSON text ("" for a missing key).
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        void Write(StringBuilder sb)
        {
            switch (kind) {
                case Kind.Object:
                    sb.Append('{');
                    for (int i = 0; i < keys.Count; i++) {
                        if (i > 0)
                            sb.Append(',');
                        sb.Append(JsonSerializer.Serialize(keys[i])).Append(':');
                        fields[keys[i]].Write(sb);
                    }
                    sb.Append('}');
                    break;
                case Kind.Array:
                    sb.Append('[');
                    for (int i = 0; i < items.Count; i++) {
                        if (i > 0)
                            sb.Append(',');
                        items[i].Write(sb);
                    }
                    sb.Append(']');
                    break;
                case Kind.String:
                    sb.Append(JsonSerializer.Serialize(value));
                    break;
                case Kind.Null:
                    sb.Append("null");
                    break;
                default:
                    sb.Append(value);
                    break;
            }
        }
    }
}
