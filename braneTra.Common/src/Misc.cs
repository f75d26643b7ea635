/*
 * Result envelopes for business calls: a payload that is either untyped or a sequence of T, a
 * success flag, and a MessageResult that each constructor creates so message is not null on a new
 * instance.
 */
using System.Collections.Generic;


namespace braneTra.Common
{
    public class BusinessObjectResult
    {
        public BusinessObjectResult()
        {
            this.message = new MessageResult();
        }
        public object data { get; set; }
        public bool success { get; set; }
        public MessageResult message { get; set; }
    }

    public class BusinessResult<T> where T : class
    {
        public BusinessResult()
        {
            this.message = new MessageResult();
        }
        public IEnumerable<T> data { get; set; }
        public bool success { get; set; }
        public MessageResult message { get; set; }
    }
}
