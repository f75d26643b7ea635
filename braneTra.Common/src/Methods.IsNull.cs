namespace braneTra.Common
{
    public partial class Methods
    {
        /// <summary>The value, or nullValue where it is null (as SQL's ISNULL).</summary>
        public static object IsNull(object value, object nullValue)
        {
            return value ?? nullValue;
        }

        /// <summary>The text, or nullValue where it is null or empty.</summary>
        public static string IsNullOrEmpty(string value, string nullValue)
        {
            return string.IsNullOrEmpty(value) ? nullValue : value;
        }
    }

    public static class MethodsExtension
    {
        public static object IsNull(this object value, object nullValue)
        {
            return Methods.IsNull(value, nullValue);
        }
    }
}
