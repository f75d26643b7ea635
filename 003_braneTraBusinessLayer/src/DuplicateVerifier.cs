#pragma warning disable 1591
using System;
using braneTra.BaseModel;
using System.Linq.Expressions;
using IdeaBlade.Validation;
using IdeaBlade.EntityModel;
using IdeaBlade.Core;

using IdeaBlade.EntityModel.Logging;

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
	}
}
#pragma warning restore 1591
