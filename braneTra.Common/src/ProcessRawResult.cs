/*
 * Result wrapper that holds typed data items, raw entities and a success flag.
 */
using System.Collections.Generic;

namespace braneTra.Common
{
    public class ProcessRawResult<T> where T : class
    {
        public ProcessRawResult()
        { }

        public IEnumerable<T> data { get; set; }
        public IEnumerable<IRawBaseEntity> raw { get; set; }

        public bool success { get; set; }
    }
}
