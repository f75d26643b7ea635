// Stand-in for PostSharp's location interception: the args a woven property hands its aspect, and the binding to the field.
using PostSharp.Aspects.Internals;

namespace PostSharp.Aspects
{
    public abstract class LocationInterceptionArgs : AdviceArgs
    {
        protected LocationInterceptionArgs(object instance, Arguments index) : base(instance)
        {
            Index = index;
        }

        public Arguments Index { get; private set; }
        public string LocationName { get; set; }
        /// <summary>The value read, or the value proposed to be written.</summary>
        public abstract object Value { get; set; }
        /// <summary>Reads the field through the binding into Value.</summary>
        public abstract void ProceedGetValue();
        /// <summary>Writes Value to the field through the binding.</summary>
        public abstract void ProceedSetValue();
        public abstract object GetCurrentValue();
    }
}

namespace PostSharp.Aspects.Internals
{
    public abstract class LocationBinding<T>
    {
        public abstract T GetValue(ref object instance, Arguments index, object aspectArgs);
        public abstract void SetValue(ref object instance, Arguments index, T value, object aspectArgs);
    }

    public class LocationInterceptionArgsImpl<T> : LocationInterceptionArgs
    {
        public LocationInterceptionArgsImpl(object instance, Arguments index) : base(instance, index) { }

        public LocationBinding<T> TypedBinding { get; set; }
        public T TypedValue { get; set; }

        public override object Value
        {
            get { return TypedValue; }
            set { TypedValue = (T)value; }
        }

        public override void ProceedGetValue()
        {
            TypedValue = (T)GetCurrentValue();
        }

        public override void ProceedSetValue()
        {
            var instance = Instance;
            TypedBinding.SetValue(ref instance, Index, TypedValue, this);
        }

        public override object GetCurrentValue()
        {
            var instance = Instance;
            return TypedBinding.GetValue(ref instance, Index, this);
        }
    }
}
