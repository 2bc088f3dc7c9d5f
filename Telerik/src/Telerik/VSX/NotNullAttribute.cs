using System;

namespace Telerik.VSX
{
    /// <summary>
    /// Marks a parameter its method expects never to be null; it only documents the expectation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
