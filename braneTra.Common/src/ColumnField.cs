/*
 * Pairs a field name with its runtime type; both stay settable after construction.
 */
using System;

namespace braneTra.Common
{
    internal class ColumnField
    {
        public ColumnField(string fieldName, Type fieldType)
        {
            FieldName = fieldName;
            FieldType = fieldType;
        }

        public string FieldName { get; set; }
        public Type FieldType { get; set; }
    }
}
