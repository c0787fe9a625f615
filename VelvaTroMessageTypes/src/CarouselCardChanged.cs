/*
 * Carries one settable integer, NextIndex, which defaults to zero when unset.
 */
namespace VelvaTro.MessageTypes
{
    public class CarouselCardChanged
    {
        public int NextIndex { get; set; }
    }
}
