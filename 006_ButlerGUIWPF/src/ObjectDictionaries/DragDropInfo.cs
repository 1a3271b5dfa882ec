/*
 * What a drag from the device selector carries: the dragged items and their keys, each followed
 * by '+'.
 */
using System.Collections.Generic;

namespace Butler.GUI.WPF.ObjectDictionaries
{
    public class DragDropInfo
    {
        public DragDropInfo(List<object> items, string keys)
        {
            Items = items;
            Keys = keys;
        }

        public List<object> Items { get; private set; }

        public string Keys { get; private set; }
    }
}
