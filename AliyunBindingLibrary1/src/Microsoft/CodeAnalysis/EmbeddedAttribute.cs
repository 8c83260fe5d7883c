/*
 * Empty internal attribute that carries no data, so only its type matters.
 */
using System;

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
