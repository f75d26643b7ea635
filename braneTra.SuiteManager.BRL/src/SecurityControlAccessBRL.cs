/*
 * Business rule for the rows that link users to security controls. Load(int) selects one such row
 * by intSecurityUserControlID. IsControlAccessExist reports whether a user has a non-empty
 * permission on the control whose strControlName matches. The base class is given a sort on
 * intSecurityUserControlID, ascending.
 */
using System.Linq;
using System.Linq.Expressions;
using braneTra.BaseModel;
using braneTra.DataAccessLayer;
using braneTra.Model;
using IdeaBlade.Linq;
using IdeaBlade.EntityModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using braneTra.Common;
using System.Windows.Forms;
using Gibraltar.Agent;
using System.Data.Common;
using braneTra.Configuration;

namespace braneTra.SuiteManager.BRL
{
    public class SecurityControlAccessBRL : SuiteBRLManagerBase<tblSMSecurityUserControl>
    {
        public SecurityControlAccessBRL() : base(new SortSelector(typeof(tblSMSecurityUserControl), "intSecurityUserControlID", ListSortDirection.Ascending), false, 25)
        {
        }

        public override void Load(int primaryKey)
        {
            base.Load(p => p.intSecurityUserControlID == primaryKey);
        }

        public bool IsControlAccessExist(string ControlCode, int UserID)
        {
            string TempPermission = "";
            var TempAccess = ContextManager
                .GetCustomQuery<tblSMSecurityUserControl>()
                .Where(p => p.intUserID == UserID && p.tblSMSecurityControlList.strControlName == ControlCode)
                .Select(a => a.strPermission);

            // Only the permission of the last row enumerated is kept, so earlier matching rows are
            // ignored. With no matching row the value stays "" and the result is false, and a null
            // permission also gives false. For example, a single row with "Full" gives true.
            foreach (string x in TempAccess)
            {
                TempPermission = x;
            }

            if (TempPermission != null)
            {
                if(TempPermission != "")
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
