/*
 * Pairs an OpenUrlMethod value with a string-to-string query map, both settable.
 */
using System.Collections.Generic;
using VelvaTro.Constants.Enums;
 
namespace VelvaTro.MessageTypes
{
    public class OpenUrlMessage
    {
        public OpenUrlMethod Method { get; set; }
        public Dictionary<string, string> QueryString { get; set; }
    }
}
