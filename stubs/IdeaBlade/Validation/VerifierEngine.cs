// Stand-in for the IdeaBlade.Validation VerifierEngine and its results.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace IdeaBlade.Validation
{
    public enum VerifierErrorNotificationMode
    {
        OnValidateAndRaiseEntityAdded
    }

    public class VerifierResult
    {
        internal VerifierResult(bool isError, string message, string propertyName)
        {
            IsError = isError;
            Message = message;
            PropertyName = propertyName;
        }

        public bool IsError { get; private set; }
        public string Message { get; private set; }
        public string PropertyName { get; private set; }
        public override string ToString() => Message;
    }

    public class VerifierResultCollection : Collection<VerifierResult>
    {
    }

    /// <summary>Thrown by a property setter whose verifier refuses the value; the old value stays.</summary>
    public class VerifierResultException : Exception
    {
        public VerifierResultException(VerifierResult result) : base(result.Message)
        {
            VerifierResult = result;
        }

        public VerifierResult VerifierResult { get; private set; }
    }

    /// <summary>Runs the verifiers that an entity class declares with verifier attributes on its properties.</summary>
    public class VerifierEngine
    {
        static readonly Dictionary<Type, PropertyValueVerifier[]> verifiers = new Dictionary<Type, PropertyValueVerifier[]>();

        static PropertyValueVerifier[] VerifiersOf(Type entityType)
        {
            lock (verifiers)
            {
                if (!verifiers.TryGetValue(entityType, out var list))
                    verifiers[entityType] = list = entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .SelectMany(p => p.GetCustomAttributes<PropertyValueVerifierAttribute>(true).Select(a => new PropertyValueVerifier(p.Name, a)))
                        .ToArray();
                return list;
            }
        }

        internal static IEnumerable<VerifierResult> VerifyProperty(Type entityType, string propertyName, object value) =>
            VerifiersOf(entityType).Where(v => v.PropertyName == propertyName).Select(v => v.Verify(value));

        /// <summary>Verifies each property of the entity by its current value.</summary>
        public VerifierResultCollection Execute(object entity)
        {
            var results = new VerifierResultCollection();
            foreach (var v in VerifiersOf(entity.GetType()))
                results.Add(v.Verify(entity.GetType().GetProperty(v.PropertyName).GetValue(entity)));
            return results;
        }
    }
}
