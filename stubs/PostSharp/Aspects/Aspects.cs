// Stand-in for the PostSharp aspect base classes; there is no weaver, so on unwoven code these attributes stay inert.
using System;
using System.Reflection;

namespace PostSharp.Aspects
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        public virtual void RuntimeInitialize(MethodBase method) { }
        public virtual void OnEntry(MethodExecutionArgs args) { }
        public virtual void OnExit(MethodExecutionArgs args) { }
        public virtual void OnException(MethodExecutionArgs args) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public abstract class OnExceptionAspect : Attribute
    {
        public virtual void OnException(MethodExecutionArgs args) { }
    }

    /// <summary>An aspect with one instance per object: the woven constructor clones the shared one through CreateInstance.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public abstract class InstanceLevelAspect : Attribute
    {
        public object Instance { get; protected set; }

        public virtual object CreateInstance(AdviceArgs adviceArgs)
        {
            var aspect = (InstanceLevelAspect)MemberwiseClone();
            aspect.Instance = adviceArgs.Instance;
            return aspect;
        }

        public virtual void RuntimeInitializeInstance() { }
    }

    /// <summary>Marks a field that is not carried with the aspect.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class SerializeIgnoreAttribute : Attribute { }
}
