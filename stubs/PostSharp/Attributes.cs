// Stand-in for PostSharp.Patterns.Model (PostSharp): the attributes HelmertModel carries. PostSharp
// weaves property-change notification into the class at build time; the stand-in does not weave,
// the attributes only mark.
using System;

namespace PostSharp.Patterns.Model
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NotifyPropertyChangedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class SafeForDependencyAnalysisAttribute : Attribute
    {
    }
}
