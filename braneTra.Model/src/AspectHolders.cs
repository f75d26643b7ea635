namespace braneTra.Model
{
    using System.Linq;
    using IdeaBlade.Aop;
    using PostSharp.Aspects;

    // The aspect tables that the woven entities index by position: each slot holds the shared
    // entity aspect from which an entity makes its own through CreateInstance.
    internal static class EntityAspectTable
    {
        internal static readonly InstanceLevelAspect[] aspects1 = ModelAspects.Create(46);
    }

    internal static class ModelAspects
    {
        internal static readonly InstanceLevelAspect[] aspects1 = Create(39);

        internal static InstanceLevelAspect[] Create(int count)
        {
            return Enumerable.Range(0, count).Select(i => (InstanceLevelAspect)new ProvideEntityAspect()).ToArray();
        }
    }

    internal static class CompositeAspect
    {
        internal static readonly InstanceLevelAspect[] aspects1 = ModelAspects.Create(24);
    }

    internal static class AspectRegistry
    {
        internal static readonly InstanceLevelAspect[] Aspects = ModelAspects.Create(34);
    }
}
