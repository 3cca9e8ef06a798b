namespace Cobra.Base
{
    /// <summary>Outcome of editing or deleting a record from a browser.</summary>
    public enum RecResults
    {
        None = 0,
        Ok,
        Cancel,
        Abort,
        Refresh,
        Changes,
        NoChanges,
        SavedOk,
        Success,
        Failed,
        RolledBack,
        DeletedByUser,
        DeletedByOtherUser,
        ChangedByOtherUser,
        EnteredByOtherUser
    }
}
