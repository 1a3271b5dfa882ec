using System;
using System.Collections;

using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Support
{
    /// <summary>
    /// 型ごとのレンダラーの集合。
    /// <para>親の集合に登録済みの型は追加しません。</para>
    /// </summary>
    internal class RendererSet : IEnumerable
    {
        private ArrayList _entries;
        private Hashtable _entryTable;
        private RendererSet _parent;

        public RendererSet(RendererSet parent)
        {
            _entries = new ArrayList();
            _entryTable = new Hashtable();
            _parent = parent;
        }

        public int Count
        {
            get { return _entries.Count; }
        }

        public void Add(RendererEntry entry)
        {
            if (!Contains(entry.RenderedType) && entry.Renderer != null)
            {
                _entries.Add(entry);
                _entryTable[entry.RenderedType] = entry;
            }
        }

        public bool Contains(Type type)
        {
            if (_entryTable.Contains(type))
                return true;

            if (_parent == null)
                return false;

            return _parent.Contains(type);
        }

        public IEnumerator GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        /// <summary>
        /// レンダリング対象の型とレンダラーの組。
        /// </summary>
        internal class RendererEntry
        {
            private Type _renderedType;
            private IRenderer _renderer;

            public RendererEntry(Type renderedType, IRenderer renderer)
            {
                _renderedType = renderedType;
                _renderer = renderer;
            }

            public Type RenderedType
            {
                get { return _renderedType; }
            }

            public IRenderer Renderer
            {
                get { return _renderer; }
            }
        }
    }
}
