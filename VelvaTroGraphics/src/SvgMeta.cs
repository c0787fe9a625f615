using System.IO;
using System.Reflection;

namespace VelvaTro.Graphics
{
    public class SvgMeta
    {
        public string Path { get; set; }
        public Assembly Store { get; private set; }     // Svg is embedded into this Assembly

        // We can also support sub-folders in Embedded Manifest Resource
        public SvgMeta(string name, Assembly store, string subFolder = "")
        {
            // A null or empty subfolder adds no segment; otherwise its trailing dot joins it into
            // the resource name.
            subFolder = string.IsNullOrEmpty(subFolder) ? string.Empty : subFolder + ".";
            // Example: name "Lock", subfolder "Tesla" gives
            // "VelvaTro.Graphics.SVGs.Tesla.Lock.svg"; nothing checks that it exists.
            Path = "VelvaTro.Graphics.SVGs." + subFolder + name + ".svg";
            Store = store;
        }
    }
}
