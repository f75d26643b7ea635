/*
 * Manages per-user menu access rows and answers whether a user has a row for a given menu.
 * IsMenuAccessExists runs a custom query filtered on both IDs and projects the menu ID. Any
 * non-zero value it reads counts as access.
 */
using System;
using System.ComponentModel;
using System.Linq;
using braneTra.DataAccessLayer;
using braneTra.Model;
using IdeaBlade.Linq;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using braneTra.BusinessLayer;

namespace braneTra.SuiteManager.BRL
{
    public class SecurityMenuAccessBRL : SuiteBRLManagerBase<tblSMSecurityUserMenu>
    {
        public SecurityMenuAccessBRL() :
            base(new SortSelector(typeof(tblSMSecurityUserMenu), "intSecurityUserMenuID", ListSortDirection.Ascending), false, 25)
        {
                   
        }
         public override void Load(int primaryKey)
        {
            
            
                // Hands the row-ID filter to the base predicate overload instead of building a
                // query here.
                base.Load((p => p.intSecurityUserMenuID == primaryKey));
             
        }

          public Boolean IsMenuAccessExists(Int32 MenuID,Int32 UserID)
          {
              // Stays 0 when no row matches, and that makes the method return false.
              int check=0;

              var query = ContextManager.GetCustomQuery<tblSMSecurityUserMenu>().Where(p => p.intMenuID == MenuID
                                                                                         && p.intUserID==UserID
                                                                                         ).Select(a => a.intMenuID);

              // Enumerating the query executes it. Every match carries the requested MenuID, so
              // check ends equal to MenuID whenever a row exists. For example, MenuID 7 with one
              // matching row gives check 7 and a true result. A MenuID of 0 reports false even
              // when rows match.
              foreach (var menuID in query)
              {
                       check = menuID.Value;
              }


              if (check != 0)
              {
                  return true;
              }
              else
              {
                  return false;
              }
              
            
          }
               

    }
}
