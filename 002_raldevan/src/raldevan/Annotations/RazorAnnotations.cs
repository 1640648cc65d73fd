/*
 * Declares two marker attributes with no members: one applies to methods, the other to method
 * parameters.
 */
using System;

namespace raldevan.Annotations
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class RazorWriteMethodAttribute : System.Attribute
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Parameter)]
    public sealed class RazorWriteMethodParameterAttribute : System.Attribute
    {
    }
}
