/*
 * Json.NET converter that reads a JSON array into a List of the first generic argument of T, then
 * passes every array object to Methods.SetModifiedFields for each item. Writing is not supported
 * and throws.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace braneTra.Common
{
    public class RawJsonConverter<T> : JsonConverter
        where T : IEnumerable<IRawBaseEntity>
    {
        public override bool CanConvert(Type objectType)
        {
            return (typeof(T).IsAssignableFrom(objectType));
        }

        public override object ReadJson(JsonReader reader, Type objectType,
            object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            // Load JArray from stream
            var jsonArray = JArray.Load(reader);
            
            // T must be generic, such as List<Foo>, whose first argument Foo becomes the element
            // type of the new list.
            Type wrappedObjectType = typeof(T).GetGenericArguments()[0];
            var target = Activator.CreateInstance(typeof(List<>).MakeGenericType(wrappedObjectType)) as IEnumerable<IRawBaseEntity>;
            
            // This changes the serializer that was passed in, so explicit nulls in the JSON are
            // assigned to properties here and in any later use of that serializer.
            serializer.NullValueHandling = NullValueHandling.Include;
            serializer.Populate(jsonArray.CreateReader(), target);

            if (target != null)
            {
                foreach (var e in target)
                {
                    Methods.SetModifiedFields(jsonArray.Children<JObject>(), e);
                }
            }
            
            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
