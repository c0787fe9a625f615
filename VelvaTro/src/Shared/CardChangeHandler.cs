/*
 * Declares a callback signature that takes one int index and returns nothing.
 */
namespace VelvaTro.Shared
{
    public delegate void CardChangeHandler(int nextIndex);
}
