/*
 * Shared enumerations for entity change stages, error codes, button sets and audit actions; Error
 * counts up from Concurrency = 1000, so RecordHasBeenDeleted is 1004.
 */
namespace braneTra.Common
{
	public enum EntityChangeAction
    {
        Adding = 0
        , Added
        , Saving
        , Saved
        , Deleting
    }
	
	public enum Error
    {
        Concurrency = 1000
        , ReferencialIntegrity
        , UniqueViolation
        , RecordHasBeenPosted
        , RecordHasBeenDeleted
        , OtherException = 9998
        , UnknownError = 9999
    }

    public enum Button
    {
        Ok = 0,
        YesNo,
        YesNoCancel
    }

    public enum AuditAction
    {
        Created
        , Updated
        , Deleted
    }
}
