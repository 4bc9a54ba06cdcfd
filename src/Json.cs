/*
 * Wraps one System.Net.Json node so that callers can chain string and integer indexers down a
 * parsed tree and then read a leaf through kvalue or jobj.GetValue(). Each indexer casts the held
 * node to an object or array collection and wraps the child in a new Json, so nothing is cached
 * between lookups. All setters are empty, so assignments through this class have no effect.
 */
using System.Net.Json;
namespace DTU_win7_debugger
{
    public class Json
    {
        public JsonObject jobj;

        public Json(string jsonstr)
        {
            JsonTextParser parser = new JsonTextParser();
            // The whole text is parsed at once, and the root node becomes jobj.
            jobj = parser.Parse(jsonstr);
        }
        public Json(JsonObject json)
        {
            jobj = json;
        }
        public string kvalue
        {
            // Works on any node kind by calling ToString on GetValue.
            get
            {
                return jobj.GetValue().ToString(); 
            }
            set
            {
            }
        }

        /// <summary>
        /// Member count for an object, element count for an array, 0 for any other value.
        /// </summary>
        public int Count
        {
            get
            {
                JsonArrayCollection array = jobj as JsonArrayCollection;
                JsonObjectCollection objt = jobj as JsonObjectCollection;

                if (array==null && objt != null)
                {
                    return objt.Count;
                }
                if (objt == null && array != null)
                {
                    return array.Count;
                }
                return 0;
            }
            set
            {
            }
        }
        public Json this[string key] //索引器名称为[string]
        {
            get
            {
                // If the node is not an object, objt is null and the next line throws
                // NullReferenceException.
                JsonObjectCollection objt = jobj as JsonObjectCollection;
                return new Json( objt[key]  );
                
            }
            set
            {                
            }
        }
        public Json this[int idx] //索引器名称为[int]
        {
            get
            {
                // If the node is not an array, array is null and the next line throws
                // NullReferenceException.
                JsonArrayCollection array = jobj as JsonArrayCollection;

                return new Json(array[idx]);
            }
            set
            {
            }
        }
    }
}
