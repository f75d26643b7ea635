/*
 * Abstract base entity that adds a string offline GUID.
 */
namespace braneTra.Common
{
    public abstract class OfflineEntity : BaseEntity
    {
        public string strOfflineGuid { get; set; }
    }
}
