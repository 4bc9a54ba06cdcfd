/*
 * Stand-in for the System.Net.Json library that the program was built against; no package
 * registry serves it. It holds only the members the program calls and hands the parsing on to
 * Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace System.Net.Json
{
    /// <summary>A named JSON value; a plain value's GetValue gives the string or number.</summary>
    public class JsonObject
    {
        public string Name { get; set; }
        protected object value;

        public JsonObject(string name, object _value)
        {
            Name = name;
            value = _value;
        }

        public virtual object GetValue()
        {
            return value;
        }

        internal static JsonObject From(string name, JToken token)
        {
            if (token is JObject obj)
            {
                List<JsonObject> members = new List<JsonObject>();
                foreach (JProperty p in obj.Properties())
                    members.Add(From(p.Name, p.Value));
                return new JsonObjectCollection(name, members);
            }
            if (token is JArray array)
            {
                List<JsonObject> items = new List<JsonObject>();
                foreach (JToken t in array)
                    items.Add(From(null, t));
                return new JsonArrayCollection(name, items);
            }
            return new JsonObject(name, (token as JValue).Value);
        }
    }

    /// <summary>A JSON object: its members in order, found by name or by position.</summary>
    public class JsonObjectCollection : JsonObject
    {
        List<JsonObject> members;

        public JsonObjectCollection(string name, List<JsonObject> _members) : base(name, _members)
        {
            members = _members;
        }

        public JsonObject this[string name]
        {
            get { return members.Find(m => m.Name == name); }
        }

        public JsonObject this[int idx]
        {
            get { return members[idx]; }
        }

        public int Count
        {
            get { return members.Count; }
        }
    }

    /// <summary>A JSON array.</summary>
    public class JsonArrayCollection : JsonObject
    {
        List<JsonObject> items;

        public JsonArrayCollection(string name, List<JsonObject> _items) : base(name, _items)
        {
            items = _items;
        }

        public JsonObject this[int idx]
        {
            get { return items[idx]; }
        }

        public int Count
        {
            get { return items.Count; }
        }
    }

    public class JsonTextParser
    {
        public JsonObject Parse(string text)
        {
            return JsonObject.From(null, JToken.Parse(text));
        }
    }
}
