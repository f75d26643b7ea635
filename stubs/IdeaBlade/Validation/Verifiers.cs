// Stand-in for the IdeaBlade.Validation verifier attributes and PropertyValueVerifier.
using System;

namespace IdeaBlade.Validation
{
    /// <summary>A rule on one property; the error message names the property, since no resources are shipped.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public abstract class PropertyValueVerifierAttribute : Attribute
    {
        public string ErrorMessageResourceName { get; set; }

        /// <summary>The error for the value, or null when it passes.</summary>
        internal abstract string Check(string propertyName, object value);

        internal static bool IsEmpty(object value) => value == null || value is string s && s.Trim().Length == 0;
    }

    public sealed class RequiredValueVerifierAttribute : PropertyValueVerifierAttribute
    {
        internal override string Check(string propertyName, object value) =>
            IsEmpty(value) ? propertyName + " is required" : null;
    }

    public sealed class StringLengthVerifierAttribute : PropertyValueVerifierAttribute
    {
        public int MaxValue { get; set; }
        public bool IsRequired { get; set; }

        internal override string Check(string propertyName, object value)
        {
            if (IsEmpty(value)) return IsRequired ? propertyName + " is required" : null;
            var length = value.ToString().Length;
            return length > MaxValue ? string.Format("{0} must be at most {1} characters, not {2}", propertyName, MaxValue, length) : null;
        }
    }

    /// <summary>A verifier of one property's value; the engine runs one for each verifier attribute.</summary>
    public class PropertyValueVerifier
    {
        readonly PropertyValueVerifierAttribute rule;

        protected PropertyValueVerifier() { }

        internal PropertyValueVerifier(string propertyName, PropertyValueVerifierAttribute rule)
        {
            PropertyName = propertyName;
            this.rule = rule;
        }

        public string PropertyName { get; protected set; }

        internal VerifierResult Verify(object value)
        {
            var error = rule?.Check(PropertyName, value);
            return new VerifierResult(error != null, error ?? "", PropertyName);
        }
    }
}
