/*
 * Uses an ordered list of key/value pairs as a small dictionary. A lookup scans the list from the
 * start and returns the first match. A miss reads as null, and a write to a new key appends a
 * pair. Map keeps the caller's list by reference, so changes made through the map appear in that
 * list and changes to the list appear in the map.
 */
using System;
using System.Collections.Generic;

namespace DTU_win7_debugger
{
    public class cbpair
    {
        public cbpair(string _key,object obj)
        {
            key = _key;
            value=obj;
        }
        public string key { get; set; }
        public object value   { get; set; }
    }
    public class Map
    {
        List<cbpair> pair;
        public Map(List<cbpair> pairs)
        {
            pair = pairs;
        }
        public void destory()
        {
            // Empties the shared list in place, so the caller's list becomes empty too.
            pair.RemoveRange(0,pair.Count);
        }
        public object this[string key] 
        {
            get
            {
                for (int i = 0; i < this.pair.Count; i++)
                {
                    if (key == this.pair[i].key)
                    {
                        return this.pair[i].value;
                    }
                }
                // A missing key returns null instead of throwing.
                return null;

            }
            set
            {
                int i = 0;
                for (; i < this.pair.Count; i++)
                {
                    if (key == this.pair[i].key)
                    {
                        this.pair[i].value = value;
                        break;
                    }
                }
                // i reaches Count only when the loop ends without a break, meaning no key matched.
                // For example, with keys {a, b}, setting c leaves i = 2 and appends the pair.
                if (i == this.pair.Count)
                {
                    this.pair.Add( new cbpair(key,value));
                }
            }
        }
    }   
}
