 
/*
 * Declares an empty class with no members, so instances differ only by type.
 */
namespace VelvaTro.MessageTypes
{
    public class HandleUrlStatus
    {
        
    }
}
