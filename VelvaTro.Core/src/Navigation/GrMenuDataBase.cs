/*
 * Keeps menu items in insertion order; subclasses add them, and Items returns the live list, not a
 * copy.
 */
using System.Collections.Generic;

namespace VelvaTro.Core.Navigation
{
    public abstract class GrMenuDataBase : IGrMenuData
    {
        private readonly List<GrMenuItem> _items = new List<GrMenuItem>();

        public IEnumerable<GrMenuItem> Items() => _items;

        protected void Add(GrMenuItem item) => _items.Add(item);
    }
}
