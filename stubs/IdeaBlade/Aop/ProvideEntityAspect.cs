// Stand-in for IdeaBlade.Aop.ProvideEntityAspect: the per-entity aspect that woven properties read and write through.
using System;
using IdeaBlade.EntityModel;
using PostSharp.Aspects;

namespace IdeaBlade.Aop
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class ProvideEntityAspect : InstanceLevelAspect
    {
        [NonSerialized]
        EntityAspect entityAspect;

        public override void RuntimeInitializeInstance()
        {
            entityAspect = EntityAspect.Wrap(Instance);
        }

        /// <summary>
        /// Reads go straight to the field here, without the get interceptors that DevForce runs.
        /// </summary>
        public void PropertyGetInterceptor(LocationInterceptionArgs args)
        {
            args.ProceedGetValue();
        }

        public void PropertySetInterceptor(LocationInterceptionArgs args)
        {
            (entityAspect ?? EntityAspect.Wrap(args.Instance)).OnPropertySet(args.LocationName, args.Value, args.ProceedSetValue);
        }
    }
}
