#pragma warning disable 1591
using System;
using System.Linq;
using braneTra.BaseModel;
using System.Linq.Expressions;
using IdeaBlade.Validation;
using IdeaBlade.EntityModel;
using IdeaBlade.Core;


using Gibraltar.Agent.PostSharp;

namespace braneTra.BusinessLayer {
	[GException(Channel = ExceptionHandling.Channel)]
    /// <summary>
    /// The Verifier is used to Verify duplication of Entity on the same Primary key 
    /// </summary>
    /// <typeparam name="T"></typeparam>
#if iPhone
	[Preserve(AllMembers = true)]
#endif
	public class DuplicateVerifier<T> : PropertyValueVerifier where T : EntityBase {
		private Expression<Func<T, Boolean>> _dupQuery;

		/// <summary>
		/// Verifies that no other T of the entity's manager holds the same value of the field,
		/// among those that whereExpression selects (all when it is null).
		/// </summary>
		public DuplicateVerifier(Expression<Func<T, object>> fieldNameExpression, Expression<Func<T, Boolean>> whereExpression = null) {
			var body = fieldNameExpression.Body is UnaryExpression ? ((UnaryExpression)fieldNameExpression.Body).Operand : fieldNameExpression.Body;
			PropertyName = ((MemberExpression)body).Member.Name;
			_dupQuery = whereExpression;
		}

		/// <summary>True when another entity, saved or pending, has the entity's value of the field.</summary>
		public bool IsDuplicate(T entity) {
			var value = entity.EntityAspect.GetValue(PropertyName);
			IQueryable<T> query = new EntityQuery<T>(typeof(T).Name, entity.EntityAspect.EntityManager);
			if (_dupQuery != null) query = query.Where(_dupQuery);
			return query.ToList().Any(other => !ReferenceEquals(other, entity) && Equals(other.EntityAspect.GetValue(PropertyName), value));
		}
	}
}
#pragma warning restore 1591
