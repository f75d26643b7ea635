/*
 * Defines notification severity levels and an action kind covering create, update, delete, import
 * and sync operations.
 */
namespace braneTra.Common
{
    public enum NotificationType
    {
        Information,
        Warning,
        Error
    }

    public enum ValidateAction
    {
        Post,
        Put,
        Delete,
        Import,
        Sync,
        SyncCreate,
        SyncUpdate,
        SyncDelete,
        Nothing
    }
}
