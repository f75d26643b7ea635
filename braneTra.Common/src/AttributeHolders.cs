/*
 * Supplies Web API attributes: a property marker that carries a path string, and two authorization
 * filters. Both filters first let through any action marked with SkipGlobalActionFilterAttribute.
 * The first filter also allows requests with no Origin header, OPTIONS requests, and requests
 * where Security resolves a company name. The second allows callers whose entity matches the
 * entityId query value, and otherwise asks that company's database whether the caller is an admin
 * at the location.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Security.Principal;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Results;
using System.Configuration;
using System.Security.Claims;
using System.Data.Entity;
using System.Data.SqlClient;


namespace braneTra.Common
{
    /// <summary>
    /// Holds a path for a property; it is fixed at construction and only readable through Path.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ProjectionAttribute : Attribute
    {
        private string _path;

        public ProjectionAttribute(string path)
        {
            _path = path;
        }

        public string Path
        {
            get { return _path; }
        }
    }

    public class iAuthorizeAttribute: AuthorizeAttribute
    {
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            if (actionContext.ActionDescriptor.GetCustomAttributes<SkipGlobalActionFilterAttribute>().Any())
            {
                return true;
            }

            bool isAuthorized = false;
            var request = actionContext.Request;
            // Requests without an Origin header, and OPTIONS preflight requests, pass without a
            // company check.
            if (string.IsNullOrEmpty((request.GetHeader("Origin")) ?? "") || request.Method == HttpMethod.Options)
                return true;

            // Any exception from Security.GetCompanyName is swallowed, which leaves isAuthorized
            // false and denies the request.
            try 
            {
                if (!string.IsNullOrEmpty(Security.GetCompanyName())) 
                {
                    isAuthorized = true;
                }
            }
            catch
            {
            }
            
            return isAuthorized;
        }
    }

    public class SelfOrAdminAuthorizeAttribute : AuthorizeAttribute
    {
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            if (actionContext.ActionDescriptor.GetCustomAttributes<SkipGlobalActionFilterAttribute>().Any())
            {
                return true;
            }

            int entityId = Security.GetEntityId();
            int entId;
            // TryParse leaves 0 when the value is absent or not an integer, so a missing entityId
            // compares as 0.
            int.TryParse(actionContext.Request.GetQueryString("entityId"), out entId);

            int locId;
            int.TryParse(actionContext.Request.GetQueryString("companyLocationId"), out locId);

            if (entId == entityId)
            {
                return true;
            }
            else
            {
                // The connection string is looked up by the caller's company name, so each company
                // is checked against its own database.
                DbContext dbContext = new DbContext(ConfigurationManager.ConnectionStrings[Security.GetCompanyName()].ConnectionString);
                var query = "SELECT top 1 " +
                            " CASE WHEN usclrpur.ysnAdmin <> NULL " +
                            " THEN usclrpur.ysnAdmin " +
                            " ELSE usur.ysnAdmin " +
                            " END AS ysnAdmin " +
                            " FROM vyuEMEntityContact AS vEC " +
                            " INNER JOIN tblSMUserSecurity AS us " +
                            " ON vEC.intEntityId = us.intEntityUserSecurityId " +
                            " INNER JOIN tblSMUserSecurityCompanyLocationRolePermission AS usclrp " +
                            " ON us.intCompanyLocationId = usclrp.intCompanyLocationId " +
                            " INNER JOIN tblSMUserRole AS usclrpur " +
                            " ON usclrp.intUserRoleId = usclrpur.intUserRoleID " +
                            " INNER JOIN tblSMUserRole AS usur " +
                            " ON us.intUserRoleID = usur.intUserRoleID " +
                            " WHERE vEC.intEntityId = @entityId AND usclrp.intCompanyLocationId = @locationId " +
                            " ORDER BY usclrpur.ysnAdmin DESC";
                // The first row's ysnAdmin decides the result; with no matching row FirstOrDefault
                // yields false and access is denied.
                return dbContext.Database.SqlQuery<bool>(query,
                    new SqlParameter("@entityId", entityId),
                    new SqlParameter("@locationId", locId)).FirstOrDefault();
            }
        }
    }
}
