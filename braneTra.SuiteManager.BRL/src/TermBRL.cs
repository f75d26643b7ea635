/*
 * Manages term records, listed by ascending intTermID and loaded one at a time by that key.
 */
namespace braneTra.SuiteManager.BRL
{
    using System;

    using IdeaBlade.Core;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Linq;

    using braneTra.Model;
    using braneTra.DataAccessLayer;

    using System.ComponentModel;
    using System.Configuration;
    using braneTra.Common;

    using braneTra.Configuration;
    

    public class TermBRL : SuiteBRLManagerBase<tblSMTerm>
    {
        /// <summary>
        /// Passes the ascending intTermID sort and the PageSize app setting, converted to int, to
        /// SuiteBRLManagerBase.
        /// </summary>
        public TermBRL()
            : base(new SortSelector(typeof(tblSMTerm), "intTermID", ListSortDirection.Ascending), false, Convert.ToInt32(ConfigurationManager.AppSettings["PageSize"]))
        { }

        protected override void BRLCore_EntityChanging(object sender, EntityChangingEventArgs e)
        {
            if (e.Action == IdeaBlade.EntityModel.EntityAction.AddToManager)
            {
                if (e.Entity is tblSMTerm)
                {
                }
            }
        }

        public override void Load(int primaryKey)
        {
            // Builds an equality predicate on intTermID and hands it to the Load overload that
            // takes a predicate.
            Load(p => p.intTermID == primaryKey);
        }
    }
}
