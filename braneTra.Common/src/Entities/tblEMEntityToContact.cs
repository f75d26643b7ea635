/*
 * Link row joining an entity to a contact, optionally with a location and a role, plus flags for
 * the contact's portal access and default status.
 */
namespace braneTra.Common.Entities
{
    //New table structure for tblEMEntityToContact
    public class tblEMEntityToContact : BaseEntity
    {
        public int intEntityToContactId { get; set; }
        public int? intEntityId { get; set; }
        public int? intEntityContactId { get; set; }
        public int? intEntityLocationId { get; set; }
        public string strUserType { get; set; }
        public bool ysnPortalAccess { get; set; }
        public bool ysnDefaultContact { get; set; }
        public int? intEntityRoleId { get; set; }
    }
}
