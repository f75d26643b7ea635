/*
 * Pairs a settable CurrencyManager with a method that initializes currency settings.
 */
using IdeaBlade.EntityModel;

namespace braneTra.Common
{
    public interface IMultiCurrency
    {
        CurrencyManager MultiCurrencyManager { get; set; }
        void InitializeSettings();
    }
}
