/*
 * Result wrapper with data, a total count and a success flag that starts true.
 */
namespace braneTra.Common
{
    public class GetObjectResult
    {
        public GetObjectResult()
        {
            success = true;
        }

        public object data { get; set; }
        public int total { get; set; }
        public bool success { get; set; }
    }
}
