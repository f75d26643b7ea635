/*
 * Business rule for the rows that link users to forms. Load(int) selects one such row by
 * intSecurityUserFormID. IsFormAccessExist reports whether a user has a non-empty permission on
 * the form whose strFormName matches. The base class is given a sort on intSecurityUserFormID,
 * ascending.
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
    public class SecurityFormAccessBRL : SuiteBRLManagerBase<tblSMSecurityUserForm>
    {
        public SecurityFormAccessBRL() : base(new SortSelector(typeof(tblSMSecurityUserForm), "intSecurityUserFormID", ListSortDirection.Ascending), false, 25)
        {
        }

        public override void Load(int primaryKey)
        {
            base.Load(p => p.intSecurityUserFormID == primaryKey);
        }

        public bool IsFormAccessExist(string FormName, int UserID)
        {
            string TempPermission = "";
            var TempAccess = ContextManager
                .GetCustomQuery<tblSMSecurityUserForm>()
                .Where(p => p.intUserID == UserID && p.tblSMSecurityFormList.strFormName == FormName)
                .Select(a => a.strPermission);

            // The loop overwrites the value on each row, so only the last matching row's
            // permission decides. No row leaves "", which gives false, as does null. For example,
            // one row with "Full" gives true.
            foreach (string x in TempAccess)
            {
                TempPermission = x;
            }

            if (TempPermission != null)
            {
                if (TempPermission != "")
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
