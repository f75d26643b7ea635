/*
 * Query interceptor for the entity server: only principals in the "read" role may query,
 * FilterQuery returns true without changing the query, and OnError does nothing.
 */
using System;
using IdeaBlade.EntityModel.Server;

namespace braneTra.ConnectionManager
{
	public class EntityServerQueryManager : EntityServerQueryInterceptor
	{
		protected override bool DefaultAuthorization
		{
			get { return Principal.IsInRole("read"); }
		}

		protected override bool FilterQuery()
		{
			return true;
		}

		protected override void OnError(Exception e, IdeaBlade.EntityModel.PersistenceFailure failureType)
		{
		}
	}
}
