/*
 * Shows or hides properties in a property browser at run time by rewriting the Browsable flag on
 * attributes already attached to an object's properties. One method handles a single named
 * property and the other every property in a named category. Both rethrow any exception unchanged.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace braneTra.Common
{
    public static class PreferenceFunctions
    {
        public static void MakePropertyBrowsable(object selectedObject, string propertyName, bool browsableFlag)
        {
            try
            {
				PropertyDescriptorCollection pdc = null;
				AttributeCollection attributes = null;
				Type attType = null;
				BrowsableAttribute browsableAttr = null;
				FieldInfo fld = null;

				pdc = TypeDescriptor.GetProperties(selectedObject);
				// An unknown propertyName makes the indexer return null, so this line throws and
				// the exception reaches the caller.
				attributes = pdc[propertyName].Attributes;
				browsableAttr = (BrowsableAttribute)attributes[BrowsableAttribute.Default.GetType()];
				// The AttributeCollection indexer returns the shared BrowsableAttribute.Default
				// when the property declares no Browsable attribute; editing that shared instance
				// would affect every such property, so the method returns without effect.
				if (ReferenceEquals(browsableAttr, BrowsableAttribute.Default))
					return;

				attType = browsableAttr.GetType();
				fld = attType.GetField("browsable", BindingFlags.Instance | BindingFlags.NonPublic);
				// BrowsableAttribute exposes no setter, so the attribute instance is changed in
				// place through its private field.
				fld.SetValue(browsableAttr, browsableFlag);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static void MakeCategoryBrowsable(object selectedObject, String CategoryName, bool browsableFlag)
        {
            try
            {
				PropertyDescriptorCollection pdc = null;
				AttributeCollection attributes = null;
				Type attType = null;
				BrowsableAttribute browsableAttr = null;
				FieldInfo fld = null;

				pdc = TypeDescriptor.GetProperties(selectedObject);
                foreach (PropertyDescriptor pd in pdc)
                {
                    // Category names match by ordinal, case-sensitive string equality.
                    if (pd.Category == CategoryName)
                    {
                        attributes = pd.Attributes;
                        browsableAttr = (BrowsableAttribute)attributes[BrowsableAttribute.Default.GetType()];
                        // Properties without their own Browsable attribute are skipped for the
                        // same reason as in MakePropertyBrowsable.
                        if (ReferenceEquals(browsableAttr, BrowsableAttribute.Default))
                            continue;

                        attType = browsableAttr.GetType();
                        fld = attType.GetField("browsable", BindingFlags.Instance | BindingFlags.NonPublic);
                        fld.SetValue(browsableAttr, browsableFlag);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
