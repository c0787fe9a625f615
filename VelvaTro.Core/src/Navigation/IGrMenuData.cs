/*
 * Supplies the entries of a menu as a sequence of GrMenuItem.
 */
using System.Collections.Generic;

namespace VelvaTro.Core.Navigation
{
    public interface IGrMenuData
    {
        IEnumerable<GrMenuItem> Items();
    }
}
