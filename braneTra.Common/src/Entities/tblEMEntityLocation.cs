namespace braneTra.Common.Entities
{
    /// <summary>
    /// Location of an entity; tblEMEntityToContact links a contact to one by intEntityLocationId.
    /// </summary>
    public class tblEMEntityLocation : BaseEntity
    {
        public int intEntityLocationId { get; set; }
        public int intEntityId { get; set; }
    }
}
