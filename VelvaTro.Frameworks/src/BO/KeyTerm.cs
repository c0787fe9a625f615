using System.Collections.Generic;

namespace VelvaTro.BO
{
    /// <summary>
    /// One key term of a rental: a heading, an optional paragraph and its bullet lines.
    /// </summary>
    public class KeyTerm
    {
        public string Title { get; set; }

        public string SubTitle { get; set; }

        public IEnumerable<string> Items { get; set; }
    }
}
