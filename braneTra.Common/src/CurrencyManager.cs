using System.Collections.Generic;
using System.Linq;
using IdeaBlade.EntityModel;

namespace braneTra.Common
{
    /// <summary>
    /// Keeps paired base and foreign amounts on one entity in step through a single exchange rate.
    /// Each CurrencyField names the two properties to read and write.
    /// </summary>
    public class CurrencyManager
    {
        Entity _OwnerEntity;
        decimal? _ExchangeRate;
        List<CurrencyField> currencyFields;

        public Entity OwnerEntity { get { return _OwnerEntity; } set { _OwnerEntity = value; } }
        public decimal? ExchangeRate { get { return _ExchangeRate; } set { _ExchangeRate = value; } }
        public List<CurrencyField> CurrencyFields { get { return currencyFields; } set { currencyFields = value; } }

        public CurrencyManager(Entity ownerEntity, decimal? exchangeRate)
        {
            OwnerEntity = ownerEntity;
            ExchangeRate = exchangeRate;
            CurrencyFields = new List<CurrencyField>();
        }

        /// <summary>
        /// Apply exchange rate to base value to calculate foreign value
        /// Typically meant to used to convert from a mop/company currency to a foreign currency
        /// 
        /// FOREIGNVALUE = BASEAMOUNT * EXCHANGERATE
        /// 
        /// </summary>
        public void UpdateForeignValue()
        {
            foreach (CurrencyField c in CurrencyFields)
            {
                // The casts assume both properties hold decimal or nullable decimal values; any
                // other type throws.
                decimal? baseValue = (decimal?)OwnerEntity.EntityAspect.GetValue(c.BaseField);
                decimal? foreignValue = (decimal?)OwnerEntity.EntityAspect.GetValue(c.ForeignField);

                // Lifted arithmetic: a null base amount or null rate gives null, which is then
                // written as the foreign value. Example: 100 * 1.25 = 125.
                decimal? value = baseValue * ExchangeRate;
                // Writing only on change avoids needless property-changed notifications and
                // marking an unchanged entity as modified.
                if (value != foreignValue)
                    OwnerEntity.EntityAspect.SetValue(c.ForeignField, value);
            }
        }

        /// <summary>
        /// Apply exchange rate to foreign value to calculate base value
        /// Typically meant to used to convert from a foreign currency to a mop/company currency
        /// 
        /// BASEAMOUNT = FOREIGNVALUE / EXCHANGERATE
        /// 
        /// </summary>
        public void UpdateBaseValue()
        {
            foreach (CurrencyField c in CurrencyFields)
            {
                decimal? baseValue = (decimal?)OwnerEntity.EntityAspect.GetValue(c.BaseField);
                decimal? foreignValue = (decimal?)OwnerEntity.EntityAspect.GetValue(c.ForeignField);

                // A null rate or foreign amount gives null. A zero rate throws
                // DivideByZeroException. Example: 125 / 1.25 = 100.
                decimal? value = foreignValue / ExchangeRate;
                // Converting back may not reproduce the earlier base amount exactly when the
                // division leaves a remainder.
                if (value != baseValue)
                    OwnerEntity.EntityAspect.SetValue(c.BaseField, value);
            }

        }
    }
}
