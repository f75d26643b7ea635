/*
 * Static helpers for an Entity Framework and Web API layer. They find navigation properties and
 * key names on entity types, resolve a per-company connection string from the request's Basic
 * Authorization header, copy client-reported changed field names from JSON payloads onto raw
 * entities and then onto mapped target entities, convert UTC times into a named zone, and fetch
 * the next starting number over HTTP. SetModifiedFields and SetNestedModifiedFields call each
 * other to walk nested JSON alongside the nested object graph, while SetTargetModifiedFields
 * recurses through children on its own. Methods that read HttpContext.Current need an active
 * request.
 */
using Autofac;
using IdeaBlade.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using System.Web.Http;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.SqlServer;
using System.Data.Entity.Core.Metadata.Edm;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;
using System.Web;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.Reflection;
using System.Threading.Tasks;

namespace braneTra.Common
{
    public partial class Methods
    {
        /// <summary>
        /// True when the runtime type, or a class between it and BusinessLayer&lt;T&gt;, declares
        /// the named public method. GetMethod returns null when no such method exists and throws
        /// when the name is overloaded, so methodName must name exactly one public method.
        /// </summary>
        public static bool IsMethodOverriden<T>(IBusinessLayer<T> obj, string methodName) where T : class
        {
            return obj.GetType().GetMethod(methodName).DeclaringType != typeof(braneTra.Common.BusinessLayer<T>);
        }

        public static  IEnumerable<PropertyInfo> GetNavigationProperties<T>()
        {
            // Only properties declared exactly as ICollection<X> match, because the generic
            // definition is compared. A List<X> or IList<X> property is not returned.
            return typeof(T).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ICollection<>).GetGenericTypeDefinition());
        }

        public static IEnumerable<PropertyInfo> GetNavigationProperties(Type entityType)
        {
            PropertyInfo[] props = entityType.GetProperties();
            // A property counts as a reference navigation only when the immediate base type of its
            // type is BaseEntity, so deeper subclasses are skipped. Union removes duplicates, so
            // each property appears once.
            IEnumerable<PropertyInfo> iEnumerableQuery = props.Where(p => (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ICollection<>).GetGenericTypeDefinition()) || p.PropertyType.BaseType == typeof(BaseEntity));
            return props.Where(p => p.PropertyType.BaseType == typeof(BaseEntity)).Union(iEnumerableQuery);
        }

        public static string ConstructConnectionString(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return "";
            }

            // The header value loses its "Basic " prefix and is base64-decoded with the system
            // ANSI encoding, then split on ':'. For example, "a:b:Acme" gives company "Acme".
            // Invalid base64 throws FormatException.
            var plainTextBytes = System.Convert.FromBase64String(token.Replace("Basic ", ""));
            var parts = Encoding.Default.GetString(plainTextBytes).Split(':');

            if (parts.Length < 3)
                return "";

            var companyName = parts[2];

            string path = HttpContext.Current.Request.ApplicationPath;
            // The URL points at localhost, under the parent of this application's virtual path,
            // where a SystemManager application is expected alongside it.
            var virDir = path.Substring(0, path.LastIndexOf("/"));
            var url = string.Format("{0}://localhost/{1}", HttpContext.Current.Request.Url.Scheme, virDir);
            var request = (HttpWebRequest)WebRequest.Create(string.Format("{0}/SystemManager/api/CompanyConfiguration/GetCompanyConnection?CompanyName={1}", url, Uri.EscapeDataString(companyName)));
            // GetResponse throws WebException on a non-success status, so a failed lookup
            // propagates rather than returning "".
            var response = request.GetResponse();
            var responseString = "";
            using (var stream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
            {
                // The body is a JSON string literal, so doubled backslashes are collapsed and
                // every double quote is removed. "\"Data Source=srv\\\\inst\"" becomes Data
                // Source=srv\inst.
                responseString = stream.ReadToEnd().Replace("\\\\", @"\").Replace("\"", "");
                stream.Close();
            }

            if (!string.IsNullOrEmpty(responseString))
                return responseString;

            return "";
        }

        public static string GetConnectionString()
        {
            return ConstructConnectionString(HttpContext.Current.Request.Headers["Authorization"]);
        }

        public static string GetPrimaryKey<T>(DbContext context) where T : class
        {
            var octx = ((IObjectContextAdapter)context).ObjectContext;
            // Only the first key member name is returned, so a composite key yields just its first
            // column. Null is returned when no key is found.
            return GetKeyPropertyNames(typeof(T), octx.MetadataWorkspace).FirstOrDefault();
        }

        public static string GetPrimaryKey(Type type, DbContext context)
        {
            var octx = ((IObjectContextAdapter)context).ObjectContext;
            return GetKeyPropertyNames(type, octx.MetadataWorkspace).FirstOrDefault();
        }

        public static IEnumerable<PropertyInfo> GetEntityProperties(Type type)
        {
            // Keeps properties that have no NotMapped attribute declared directly on them (inherit
            // is false) and that are not navigation properties by the rule above.
            return type.GetProperties().Where(w => w.GetCustomAttribute(typeof(NotMappedAttribute), false) == null && !GetNavigationProperties(type).Any(a => a == w));
        }

        public static IEnumerable<string> GetKeyPropertyNames(Type type, MetadataWorkspace workspace)
        {
            EdmType edmType;
            // The type is looked up by name and namespace in object space. If it is absent there,
            // an empty list is returned instead of throwing.
            if (workspace.TryGetType(type.Name, type.Namespace, DataSpace.OSpace, out edmType))
            {
                return edmType.MetadataProperties
                              .Where(mp => mp.Name == "KeyMembers")
                              .SelectMany(mp => mp.Value as ReadOnlyMetadataCollection<EdmMember>).OfType<EdmProperty>()
                              .Select(edmProperty => edmProperty.Name);
            }
            return new List<string>();
        }

        public static List<JProperty> GetPropertiesFromJsonArray(JArray jsonArray, object entity)
        {
            var rawEntity = entity as IRawBaseEntity;

            if (rawEntity == null)
                return null;

            // Matches on i21_id compared as text and takes the first match. The result excludes
            // both id and i21_id.
            var match = jsonArray.Children<JObject>()
                   .Where(p => p.Properties().Any(a => a.Name == "i21_id" && a.Value.ToString() == rawEntity.i21_id.ToString()))
                   .FirstOrDefault();

            if (match == null)
                return null;

            return match.Properties().Where(w => w.Name != "id" && w.Name != "i21_id").ToList();
        }

        public static void SetTargetModifiedFields(IRawBaseEntity rawEntity, IModifiedField entity)
        {
            var fieldMapping = rawEntity.FieldMapping;
            if (fieldMapping.Count() <= 0)
            {
                return;
            }

            var rawModifiedFields = rawEntity.ModifiedFields;
            // Child properties are those typed ICollection<> or whose type implements
            // IRawBaseEntity. A mapped scalar field is not among them, so it falls to the final
            // else and only records its ActualField name.
            var childProperties = rawEntity.GetType().GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ICollection<>).GetGenericTypeDefinition()).Union(rawEntity.GetType().GetProperties().Where(p => p.PropertyType.GetInterfaces().Contains(typeof(IRawBaseEntity))));

            foreach (var mapField in rawModifiedFields)
            {
                var map = fieldMapping.FirstOrDefault(e => e.MapField == mapField);
                if (map != null)
                {
                    var rawField = childProperties.Where(p => p.Name == mapField).FirstOrDefault();
                    var field = entity.GetType().GetProperties().Where(p => p.Name == map.ActualField).FirstOrDefault();

                    if (rawField != null && field != null)
                    {
                        object value = rawField.GetValue(rawEntity);
                        IEnumerable enumerable = value as System.Collections.IEnumerable;
                        // A non-empty raw collection is paired item by item with target children
                        // whose strClientID equals the raw item's i21_id, and each pair recurses.
                        // An empty raw or target collection records nothing, since a collection is
                        // never an IRawBaseEntity in the else branch.
                        if (enumerable != null && enumerable.AsQueryable().Count() > 0)
                        {
                            var targetChildren = field.GetValue(entity) as IEnumerable<IBaseEntity>;
                            if (targetChildren != null && targetChildren.AsQueryable().Count() > 0)
                            {

                                foreach (var item in enumerable)
                                {
                                    var rawItem = item as IRawBaseEntity;
                                    if (rawItem != null)
                                    {
                                        var matchedData = targetChildren.Where(w => w.strClientID == rawItem.i21_id).FirstOrDefault();
                                        if (matchedData != null)
                                        {
                                            SetTargetModifiedFields(rawItem, matchedData);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            var rawChild = value as IRawBaseEntity;
                            if (rawChild != null)
                            {
                                var targetChild = field.GetValue(entity) as IBaseEntity;
                                if (targetChild != null)
                                {
                                    SetTargetModifiedFields(rawChild, targetChild);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The Contains check keeps each ActualField once even when several mapped
                        // names point to it. entity.ModifiedFields must already be non-null.
                        if (!entity.ModifiedFields.Contains(map.ActualField))
                            entity.ModifiedFields.Add(map.ActualField);
                    }
                }
            }
        }

        public static void SetModifiedFields(JEnumerable<JObject> jsonArray, object entity)
        {
            var rawEntity = entity as IRawBaseEntity;

            if (rawEntity == null)
                return;
            
            // Rows without an i21_id cannot be matched in the JSON. Only those marked "Added" get
            // their fields from the mapping; all others are left untouched.
            if (string.IsNullOrEmpty(rawEntity.i21_id))
            {
                if (!string.IsNullOrEmpty(rawEntity.rowState) && rawEntity.rowState == "Added")
                    rawEntity.SetModifiedFieldsFromMap();

                return;
            }

            var jEntity = jsonArray.Where(p => p.Properties().Any(a => a.Name == "i21_id" && a.Value.ToString() == rawEntity.i21_id.ToString())).FirstOrDefault();

            if (jEntity == null)
                return;

            var result = jEntity.Properties().Where(w => w.Name != "id").ToList();
            // Replaces any previous list with every JSON property name except "id". Unlike
            // GetPropertiesFromJsonArray, i21_id stays in the list.
            rawEntity.ModifiedFields = result.Select(s => s.Name).ToList();
            SetNestedModifiedFields(jEntity, rawEntity);
        }

        public static void SetNestedModifiedFields(JObject jObject, object entity)
        {
            var properties = entity.GetType().GetProperties();
            var listBaseEntities = properties.Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ICollection<>).GetGenericTypeDefinition());
            var rawChildEntities = properties.Where(p => p.PropertyType.GetInterfaces().Contains(typeof(IRawBaseEntity)));

            foreach (var item in listBaseEntities.Union(rawChildEntities))
            {
                // Only children whose property name is present as a key in the JSON object are
                // processed.
                var jProperty = jObject[item.Name];
                if (jProperty != null)
                {
                    var child = item.GetValue(entity);
                    IEnumerable enumerable = child as System.Collections.IEnumerable;
                    if (enumerable != null && enumerable.AsQueryable().Count() > 0)
                    {
                        foreach (var i in enumerable)
                        {
                            // Each element is matched against all objects in the JSON array by
                            // i21_id inside SetModifiedFields, so the order of elements does not
                            // matter.
                            SetModifiedFields(jProperty.Children<JObject>(), i);
                        }
                    }
                    else
                    {
                        // A single child's token is wrapped in a JArray so the same i21_id lookup
                        // applies. A null or empty-collection child returns at once in
                        // SetModifiedFields, because it is not an IRawBaseEntity.
                        SetModifiedFields(new JArray
                        { 
                            jProperty 
                        }.Children<JObject>(), child);
                    }
                }
            }
        }

        public static DateTime? GetUtcDateTime(DateTime? dateTime, string timeZone)
        {
            if (timeZone == null)
            {
                return null;
            }
            if (timeZone == "")
            {
                return null;
            }

            var standardTimezone = timeZone;

            // Only the first 11 characters are matched against zone display names, and the first
            // zone in system order whose name contains them wins. "(UTC-06:00) Central Time (US &
            // Canada)" is reduced to "(UTC-06:00)", which matches the first listed zone with that
            // offset.
            if (timeZone.Length > 11)
            {
                standardTimezone = timeZone.Substring(0, 11);
            }

            var tziFromWindows = TimeZoneInfo.GetSystemTimeZones().Where(w => w.DisplayName.Contains(standardTimezone)).FirstOrDefault();

            if (tziFromWindows == null)
            {
                return null;
            }

            if (!dateTime.HasValue)
            {
                return null;
            }

            // The value is treated as UTC and converted into the chosen zone's local time.
            return TimeZoneInfo.ConvertTimeFromUtc(Convert.ToDateTime(dateTime), tziFromWindows);

        }
        public static async Task<string> GetStartingNumber(int id, int? locationId = null)
        {
            string number = "";
            // Request values are read before any await. Because ConfigureAwait(false) lets the
            // continuation run off the request context, HttpContext.Current is not relied on after
            // the first await.
            var scheme = HttpContext.Current.Request.Url.Scheme;
            var authority = HttpContext.Current.Request.Url.Authority;

            var path = HttpContext.Current.Request.ApplicationPath;
            // Drops the last path segment, so the i21 API is addressed as a sibling application. A
            // root path "/" becomes "".
            path = path.Remove(path.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri(string.Format("{0}://{1}", scheme, authority));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Security.GetAuthorizationToken());
                    // A null locationId is formatted as an empty value, giving "locationId=".
                    HttpResponseMessage response = await client.GetAsync(string.Format("{0}/i21/api/startingnumber/getnext?id={1}&locationId={2}", path, id, locationId)).ConfigureAwait(false); 

                    // A non-success status or any exception, including a failed token lookup or a
                    // bad URI, leaves the result as "". Callers cannot tell a failure from an
                    // empty number.
                    if (response.IsSuccessStatusCode)
                    {
                        // The body is read as a JSON string, so quotes and escapes are removed by
                        // deserialization rather than by hand.
                        number = await response.Content.ReadAsAsync<string>().ConfigureAwait(false);
                    }
                }
                catch
                {
                }
            }

            return number;
        }
    }
}
