// Stand-in for UnityScript's dynamic Array (UnityScript.Lang.dll is not here), with the constructors
// and conversions the chapter files build their bug tables with.
using System.Collections;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly ArrayList items = new ArrayList();

        public Array() { }
        public Array(params object[] values) { items.AddRange(values); }
        public Array(IEnumerable values) { foreach (object v in values) items.Add(v); }

        public static implicit operator Array(System.Array values) { return new Array((IEnumerable)values); }

        public object this[int index] { get { return items[index]; } }
    }
}
