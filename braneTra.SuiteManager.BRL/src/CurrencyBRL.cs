/*
 * Manages currency records on top of SuiteBRLManagerBase. When a new currency is added to the
 * entity manager, it is given the next sort position, unit buy, sell and exchange rates, and
 * today's date. BaseCurrencyActualRate reads the actual rate of the company's default currency
 * through a custom query.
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
    

    public class CurrencyBRL : SuiteBRLManagerBase<tblSMCurrency>
    {
        /// <summary>
        /// Lists are sorted newest ID first. Page size comes from the PageSize app setting, and
        /// Convert.ToInt32 yields 0 if that key is absent.
        /// </summary>
        public CurrencyBRL()
            : base(new SortSelector(typeof(tblSMCurrency), "intCurrencyID", ListSortDirection.Descending), false, Convert.ToInt32(ConfigurationManager.AppSettings["PageSize"]))
        { }

        protected override void BRLCore_EntityChanged(object sender, EntityChangedEventArgs e)
        {
            if (e.Action == IdeaBlade.EntityModel.EntityAction.AddToManager)
            {
                if (e.Entity is tblSMCurrency)
                {
                }
            }
        }

        protected override void BRLCore_EntityChanging(object sender, EntityChangingEventArgs e)
        {
            if (e.Action == IdeaBlade.EntityModel.EntityAction.AddToManager)
            {
                if (e.Entity is tblSMCurrency)
                {
                    tblSMCurrency entity = (e.Entity as tblSMCurrency);
                    // Max is null when EntityResult holds no rows, and IsNull turns that into 0.
                    // With sorts 2 and 5 loaded, the new row gets 6; with none loaded, it gets 1.
                    entity.intSort = (int)Methods.IsNull(EntityResult.Max(p => p.intSort), 0) + 1;
                    entity.dblBuy = 1.00M;
                    entity.dblSell = 1.00M;
                    entity.dblExchangeRate = 1.00M;
                    entity.dtmDate = DateTime.Today;
                }
            }
        }

        protected override void BRLCore_DataSaved(object sender, EntitySavedEventArgs e)
        {
        }

        public override void Load(int primaryKey)
        {
            Load(p => p.intCurrencyID == primaryKey);
        }

        /// <summary>
        /// Returns the last dblActualRate the query yields for the default currency ID, or 0 when
        /// no row matches.
        /// </summary>
        public decimal BaseCurrencyActualRate()
        {
            decimal retValue = 0;

            IEntityQuery<decimal> query = ContextManager.GetCustomQuery<tblSMCurrency>()
                .Where(p => p.intCurrencyID == CompanyPreference.DefaultCurrency)
                .Select(field => field.dblActualRate);
            foreach (decimal item in query)
            {
                retValue = item;
            }

            return retValue;
        }
    }
}
