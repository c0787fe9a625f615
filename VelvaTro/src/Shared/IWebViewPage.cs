/*
 * Declares an interface whose implementers expose a readable and writable Action that takes no
 * arguments.
 */
using System;

namespace VelvaTro.Shared
{
    public interface IWebViewPage
    {
        Action CustomBackAction { get; set; }
    }
}
