/*
 * Extends the partial entity with an empty nested EntityPropertyNames class.
 */
using System.ComponentModel.DataAnnotations;

namespace braneTra.Model
{
    public partial class tblSMSecurityModuleList
    {
        public class EntityPropertyNames
        {

        }
    }
}
