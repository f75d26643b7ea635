/*
 * Holds shared validation message text, such as the not-empty message.
 */
namespace braneTra.Common
{
    public class ValidationMessage
    {
        public static string NotEmpty { get { return "Should not be empty"; } }
    }
}
