using System.Collections.Generic;

namespace JALVATRA.RadioTools.Utilities
{
    /// <summary>
    /// Writes into a list by position: setting an index past the end first pads the list with
    /// default values; reading past the end gives the default value.
    /// </summary>
    public class ListArray<T>
    {
        public ListArray(List<T> list)
        {
            UnderlyingList = list;
        }

        public List<T> UnderlyingList { get; }

        public T this[int index]
        {
            get { return index < UnderlyingList.Count ? UnderlyingList[index] : default(T); }
            set
            {
                while (UnderlyingList.Count <= index)
                {
                    UnderlyingList.Add(default(T));
                }
                UnderlyingList[index] = value;
            }
        }
    }
}
