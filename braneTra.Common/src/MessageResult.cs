/*
 * Message result whose statusText and button start as empty strings; status holds an Error value.
 */
namespace braneTra.Common
{
    public class MessageResult
    {
        public MessageResult()
        {
            statusText = "";

            button = "";
        }

        public object statusText { get; set; }
        public Error status { get; set; }

        public string button { get; set; }
    }
}
