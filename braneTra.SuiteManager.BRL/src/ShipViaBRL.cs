/*
 * Manages ship-via records listed in intSort order. Each newly added record gets the next sort
 * position, so it lands at the end of that list.
 */
namespace braneTra.SuiteManager.BRL
{
    using System;
    using System.Linq;

    using IdeaBlade.Core;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Linq;

    using braneTra.Model;
    using braneTra.DataAccessLayer;

    using System.ComponentModel;
    using System.Configuration;
    using braneTra.Common;

    using braneTra.Configuration;
    

    public class ShipViaBRL : SuiteBRLManagerBase<tblSMShipVia>
    {
        /// <summary>
        /// Page size is read from the PageSize app setting. A non-numeric value makes
        /// Convert.ToInt32 throw when the manager is constructed.
        /// </summary>
        public ShipViaBRL()
            : base(new SortSelector(typeof(tblSMShipVia), "intSort", ListSortDirection.Ascending), false, Convert.ToInt32(ConfigurationManager.AppSettings["PageSize"]))
        { }

        protected override void BRLCore_EntityChanging(object sender, EntityChangingEventArgs e)
        {
            if (e.Action == IdeaBlade.EntityModel.EntityAction.AddToManager)
            {
                if (e.Entity is tblSMShipVia)
                {
                    tblSMShipVia entity = (e.Entity as tblSMShipVia);
                    // Runs before the add completes. When no rows are loaded, Max gives null,
                    // IsNull maps it to 0, and the first record gets sort 1.
                    entity.intSort= (int)Methods.IsNull(EntityResult.Max(p => p.intSort), 0) + 1;
                }
            }
        }

        protected override void BRLCore_EntityChanged(object sender, EntityChangedEventArgs e)
        {
            if (e.Action == IdeaBlade.EntityModel.EntityAction.AddToManager)
            {
                if (e.Entity is tblSMShipVia)
                {
                }
            }
        }

        protected override void BRLCore_DataSaved(object sender, EntitySavedEventArgs e)
        {
        }

        public override void Load(int primaryKey)
        {
            // Builds an equality predicate on intShipViaID and passes it to the Load overload that
            // takes a predicate.
            Load(p => p.intShipViaID == primaryKey);
        }
    }
}
