/*
 * Holds two strings, BaseField and ForeignField, which the constructor sets together and the
 * setters can change later.
 */
namespace braneTra.Common
{
    public class CurrencyField
    {
        string _baseField;
        string _foreignField;

        public CurrencyField(string baseField, string foreignField)
        {
            BaseField = baseField;
            ForeignField = foreignField;
        }

        public string BaseField
        {
            get { return _baseField; }
            set { _baseField = value; }
        }

        public string ForeignField
        {
            get { return _foreignField; }
            set { _foreignField = value; }
        }
    }
}
