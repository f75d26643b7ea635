/*
 * Base for entities: row state and client ID are not mapped to the database, an integer token
 * serves as the concurrency check, and the constructor starts ModifiedFields as an empty list so
 * it is never null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braneTra.Common
{
    public abstract class BaseEntity : IBaseEntity, IModifiedField
    {
        public BaseEntity()
        {
            ModifiedFields = new List<string>();
        }

        /// <summary>
        /// Added/Modified/Deleted.
        /// </summary>
        [NotMapped]
        public string strRowState { get; set; }

        /// <summary>
        /// User entered ClientID on client.
        /// </summary>
        [NotMapped]
        public string strClientID { get; set; }

        [ConcurrencyCheck]
        public int intConcurrencyId { get; set; }

        [NotMapped]
        public List<string> ModifiedFields { get; set; }
    }
}
