using System;

namespace Jalbeno.Framework.Annotations
{
    /// <summary>
    /// Marks a value that may be null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Field)]
    public sealed class CanBeNullAttribute : Attribute
    {
    }
}
