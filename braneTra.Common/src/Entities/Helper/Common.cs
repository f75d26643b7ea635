/*
 * Runs entity stored procedures through the repository's database context: drawing the next id of
 * a numbering series, validating an entity number, deactivating entities and switching a contact's
 * portal access. Each call passes typed parameters and reads any results back from output
 * parameters, not from result sets. PortalAccessDef bundles the values that a portal toggle works
 * with.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace braneTra.Common.Entities.Helper
{
    public static class Common
    {
        /// <summary>
        /// function for IDs
        /// </summary>
        public static async Task<string> GetStartingNumber(int code, IRepository _db)
        {
            // Every failure, from opening the connection to reading the output, is caught and
            // returned as an empty string rather than thrown.
            try
            {
                var connection = _db.ContextManager.Database.Connection;
                var cmd = connection.CreateCommand();
                // Uses the context's own connection and opens it only if it is closed, so a
                // connection that is already open is reused as it is.
                if (connection.State == System.Data.ConnectionState.Closed)
                {
                    connection.Open();
                }

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "uspSMGetStartingNumber";
                DbParameter param1 = cmd.CreateParameter();
                param1.DbType = System.Data.DbType.Int32;
                param1.Direction = System.Data.ParameterDirection.Input;
                param1.ParameterName = "intStartingNumberId";
                param1.Value = code;
                cmd.Parameters.Add(param1);

                var param2 = cmd.CreateParameter();
                param2.DbType = System.Data.DbType.String;
                param2.Direction = System.Data.ParameterDirection.Output;
                // Size must be set for a string output, and it caps the returned id at 40
                // characters.
                param2.Size = 40;
                param2.ParameterName = "strID";
                cmd.Parameters.Add(param2);

                await cmd.ExecuteNonQueryAsync();

                // The id exists only in the output parameter after execution; a database NULL
                // becomes an empty string through DBNull's ToString.
                return param2.Value.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the Message output parameter itself, not its value, so the caller reads Value
        /// once the await completes; the message holds up to 200 characters.
        /// </summary>
        public static async Task<SqlParameter> checkEntityNo(string strEntityNo, int intEntityId, IRepository _db)
        {
            var identification = new SqlParameter("Identification", strEntityNo) { Direction = System.Data.ParameterDirection.Input };
            var entityId = new SqlParameter("EntityId", intEntityId) { Direction = System.Data.ParameterDirection.Input };
            var message = new SqlParameter("Message", SqlDbType.NVarChar, 200) { Direction = System.Data.ParameterDirection.Output };
            await _db.ContextManager.Database.ExecuteSqlCommandAsync("uspEMValidateEntityNumber @Identification, @EntityId, @Message output", identification, entityId, message);
            return message;
        }

        /// <summary>
        /// Deactivates ids one at a time in list order, blocking until each procedure call ends
        /// before starting the next; an empty list does nothing. A failure comes out of Wait as an
        /// AggregateException and leaves the later ids untouched.
        /// </summary>
        public static void deActivateProcedure(List<int> entityIds, IRepository _db)
        {
            foreach (var entityId in entityIds)
            {
                //EntityId
                var param1 = new SqlParameter("Id", entityId) { Direction = System.Data.ParameterDirection.Input };
                Task.Run(async () => await _db.ContextManager.Database.ExecuteSqlCommandAsync("uspEMDeactivateEntity @Id", param1)).Wait();    
            }
        }
        /// <summary>
        /// Returns true only when the procedure leaves its message output empty. A NULL message
        /// also becomes "" and counts as success, while any text means failure and is passed out.
        /// The role id output becomes 0 when it is NULL or not an integer, because TryParse then
        /// fails.
        /// </summary>
        public static bool ToggleEntityPortal(int intEntityId, int intEntityContactId, bool ysnEnablePortalAccess, out string message, out int intUserRoleId, string strPassword, IRepository _db)
        {
            try
            {
                var intEntityIdParam = new SqlParameter("intEntityId", intEntityId) { Direction = System.Data.ParameterDirection.Input };
                var intEntityContactIdParam = new SqlParameter("intEntityContactId", intEntityContactId) { Direction = System.Data.ParameterDirection.Input };
                var ysnEnablePortalAccessParam = new SqlParameter("ysnEnablePortalAccess", ysnEnablePortalAccess) { Direction = System.Data.ParameterDirection.Input };
                var messageParam = new SqlParameter("message", SqlDbType.NVarChar, 200) { Direction = System.Data.ParameterDirection.Output };
                var intUserRoleIdParam = new SqlParameter("intUserRoleId", SqlDbType.Int) { Direction = System.Data.ParameterDirection.Output };
                var strPasswordParam = new SqlParameter("strPassword", strPassword) { Direction = System.Data.ParameterDirection.Input };
                _db.ContextManager.Database.ExecuteSqlCommand("uspEMTogglePortalAccess @intEntityId, @intEntityContactId, @ysnEnablePortalAccess, @message output, @intUserRoleId output, @strPassword", intEntityIdParam, intEntityContactIdParam, ysnEnablePortalAccessParam, messageParam, intUserRoleIdParam, strPasswordParam);
                message = messageParam.Value.ToString();
                int.TryParse(intUserRoleIdParam.Value.ToString(), out intUserRoleId);
                if (string.IsNullOrEmpty(message))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes a false result carrying the exception's text, with the
                // role id set to 0.
                message = ex.Message;
                intUserRoleId = 0;
                return false;
            }
        }
    }

    public class PortalAccessDef
    {
        public PortalAccessDef()
        {

        }

        /// <summary>
        /// pIntUserRoleId is taken by ref but only read; its current value is copied and nothing is
        /// written back.
        /// </summary>
        public PortalAccessDef(bool pYsnPortalAccess, int pIntEntityId, int pIntEntityContactId, ref int pIntUserRoleId, string pStrPassword)
        {
            ysnPortalAccess = pYsnPortalAccess;
            intEntityContactId = pIntEntityContactId;
            intEntityId = pIntEntityId;
            intUserRoleId = pIntUserRoleId;
            strPassword = pStrPassword;
        }

        public bool ysnPortalAccess { get; set; }
        public int intEntityId { get; set; }
        public int intEntityContactId { get; set; }
        public int intUserRoleId { get; set; }
        public string strPassword { get; set; }
    }
}
