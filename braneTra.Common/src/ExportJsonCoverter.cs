/*
 * Reads JSON values into string-typed targets. Date tokens, which the reader may already have
 * parsed as dates, become invariant-culture text instead of the default cast. Other tokens are
 * cast to string, and null stays null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace braneTra.Common
{
    internal class ExportJsonCoverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string); 
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var token = JToken.Load(reader);
            if (token.Type == JTokenType.Date)
            {
                // The type's own converter formats the parsed date, so the text does not depend on
                // the current culture.
                return System.ComponentModel.TypeDescriptor.GetConverter(((JValue)token).Value).ConvertToInvariantString(((JValue)token).Value);
            }
            return (string)token;
        }

        /// <summary>
        /// Returning false makes the serializer write values itself, so WriteJson is not used.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
