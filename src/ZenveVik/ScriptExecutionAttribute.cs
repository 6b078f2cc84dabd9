using System;

namespace ZenveVik
{
    /// <summary>
    /// The execution order wanted for a script; lower orders run first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ScriptExecutionAttribute : Attribute
    {
        public readonly int order;

        public ScriptExecutionAttribute(int order)
        {
            this.order = order;
        }
    }
}
