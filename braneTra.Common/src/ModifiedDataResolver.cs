/*
 * Json.NET contract resolver for partial updates. When an object implements IModifiedField, only
 * the properties named in its ModifiedFields are written, plus i21_id. Objects that do not
 * implement it are written in full.
 */
using IdeaBlade.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace braneTra.Common
{
    public class ModifiedDataResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            // define once for each property and cache for better performance
            var property = base.CreateProperty(member, memberSerialization);

            // This predicate is attached once per property, but it runs for each instance when
            // that instance is written, so each object's own modified list decides what is
            // written.
            property.ShouldSerialize =
                instance =>
                {
                    var imf = instance as IModifiedField;
                    if (imf != null)
                    {
                        // always include id
                        if (property.PropertyName == "i21_id")
                            return true;

                        // Matches the JSON property name exactly and case-sensitively, so a
                        // renamed property must appear in ModifiedFields under its JSON name.
                        var found = imf.ModifiedFields.Where(p => p == property.PropertyName).FirstOrDefault();
                        return found != null;
                    }

                    return true;
                };

            return property;
        }
    }
}
