/*
 * Describes soft-delete state as a nullable flag plus a nullable deletion timestamp.
 */
namespace braneTra.Common
{
    public interface IUndelete
    {
        bool? ysnDeleted { get; set; }
        System.DateTime? dtmDateDeleted { get; set; }

    }
}
