// Stand-in for UnityScript's dynamic array, with the members that src/ calls.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items = new List<object>();
        public int length => items.Count;
        public object this[int index] { get => items[index]; set => items[index] = value; }
        public void Clear() => items.Clear();
        public void Push(object value) => items.Add(value);
    }
}
