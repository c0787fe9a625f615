/*
 * Holds string constants for SVG base names, plus helpers that append a fixed suffix to any key to
 * form a variant name.
 */
namespace VelvaTro.Graphics
{
    public static class SvgNames
    {
        /// <summary>
        /// Holds only constants, so it serves purely to group the key names.
        /// </summary>
        public struct Keys
        {
            public const string Car = "Car";
            public const string CardBack = "CardBack";
            public const string CardFront = "CardFront";
            public const string ChatBubble = "ChatBubble";
            public const string Details = "Details";
            public const string House = "House";
            public const string KeysRing = "KeysRing";
            public const string LocationPin = "LocationPin";
            public const string Maps = "Maps";
            public const string ProfileMale = "ProfileMale";
            public const string Shuttle = "Shuttle";
            public const string Dot = "Dot";
            /// <summary>
            /// The value is "Tesla", which differs from the member name.
            /// </summary>
            public const string TeslaControl = "Tesla";
            public const string CloseTrunk = "CloseTrunk";
            public const string FlashLights = "FlashLights";
            public const string HonkHorn = "HonkHorn";
            public const string Location = "Location";
            public const string Lock = "Lock";
            public const string OpenFrunk = "OpenFrunk";
            public const string OpenTrunk = "OpenTrunk";
            public const string Unlock = "Unlock";
            public const string Lightning = "Lightning";
            public const string Question = "Question";
        }

        /// <summary>
        /// Example: Blue(Keys.Lock) gives "Lock_Blue"; a null key gives "_Blue" because string
        /// concatenation treats null as empty.
        /// </summary>
        public static string Blue(string key) => key + "_Blue";
        public static string Pink(string key) => key + "_Pink";
        public static string Grey(string key) => key + "_Grey";
        /// <summary>
        /// The helpers compose, so Done(Blue(Keys.Car)) gives "Car_Blue_Done".
        /// </summary>
        public static string Done(string key) => key + "_Done";
    }
}
