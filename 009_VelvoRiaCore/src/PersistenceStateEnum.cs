using System.Linq;

namespace VelvoRia.Core
{
    /// <summary>
    /// Define the state of a BusinessObject
    /// </summary>
    public enum PersistenceStateEnum
    {

        /// <summary>
        /// Reflects a recently instantiated object not yet stored in the database
        /// </summary>
        New,

        /// <summary>
        /// Persistent object that has yet to be changed
        /// </summary>
        Unchanged,

        /// <summary>
        /// Reflects a persistent object that has been marked for deletion
        /// </summary>
        MarkedForDeletion,

        /// <summary>
        /// Persistent object that has been deleted from the database
        /// </summary>
        Deleted,

        /// <summary>
        /// Persistent object that has been modified
        /// </summary>
        Modified,

        /// <summary>
        /// The BusinessObject is in no known state yet has not been initialized.
        /// It is considered a bug if any BO's remain in this state when exiting 
        /// the BusinessService layer.
        /// </summary>
        Dummy,

        // Other names the callers give the same states.
        Add = New, Added = New, added = New, Adding = New, Created = New,
        neverSaved = New, NEW = New, NEW_CLEAN = New, New_Unchanged = New, NewLocaly = New,
        NOT_PERSISTENT = New, NotPersistentObject = New, PendingWrite = New, PersistableNew = New,
        PERSISTENT_NEW = New,
        ALREADY_EXISTS = Unchanged, ASLQUIRED = Unchanged, Both = Unchanged, Clean = Unchanged,
        Consolidated = Unchanged, Initial = Unchanged, Loaded = Unchanged, newFromDatabase = Unchanged,
        NewPersist = Unchanged, NoModified = Unchanged, None = Unchanged, NOT_MODIFIED = Unchanged,
        NotModified = Unchanged, NotNew = Unchanged, OK = Unchanged, OLD_CLEAN = Unchanged,
        Original = Unchanged, ORIGINAL = Unchanged, Permanent = Unchanged, Persisted = Unchanged,
        persisted = Unchanged, PERSISTED = Unchanged, PersistedChanged = Unchanged, PersistenceCompleted = Unchanged,
        PersistenceState_UPDATED = Unchanged, Persistent = Unchanged, PERSISTENT = Unchanged,
        persistent = Unchanged, PersistentClean = Unchanged, PERSISTENTE = Unchanged, PersistentFromDatabase = Unchanged,
        PersistentObject = Unchanged, PersistentUnmodified = Unchanged, Persitent = Unchanged,
        Read = Unchanged, READ = Unchanged, READED = Unchanged, Recovered = Unchanged, Registered = Unchanged,
        Retrieved = Unchanged, RETRIEVED = Unchanged, SAVED = Unchanged, Saved = Unchanged,
        Standby = Unchanged, Stored = Unchanged, STORED = Unchanged, Synchronized = Unchanged,
        SYNCHRONIZED = Unchanged, UNALTERED = Unchanged, unchanged = Unchanged, UnChanged = Unchanged,
        Unmodifed = Unchanged, Unmodified = Unchanged, UNMODIFIED = Unchanged, UnModified = Unchanged,
        UPDATED = Unchanged, UpToDate = Unchanged, Written = Unchanged, Inserted = Unchanged,
        Changed = Modified, changed = Modified, EDITED = Modified, MODIFIED = Modified, Modify = Modified,
        NEW_DIRTY = Modified, NotPersistentUpdateObject = Modified, oldModified = Modified,
        PendingUpdate = Modified, PersistableModified = Modified, PERSISTENT_CHANGED = Modified,
        TO_BE_UPDATED = Modified, Update = Modified, Updated = Modified,
        Delete = MarkedForDeletion, DeletedNew = MarkedForDeletion, DeletedObjectNoPersistent = MarkedForDeletion,
        DeleteNew = MarkedForDeletion, DeleteWithConcurrency = MarkedForDeletion, DESTRUCTED = MarkedForDeletion,
        Disabled = MarkedForDeletion, LogicDeleted = MarkedForDeletion, MarkForDelete = MarkedForDeletion,
        New_Deleted = MarkedForDeletion, NEW_DELETED = MarkedForDeletion, newDeleted = MarkedForDeletion,
        NotPersistable = MarkedForDeletion, NotPersistent = MarkedForDeletion, PendingDelete = MarkedForDeletion,
        Spurious = MarkedForDeletion, TO_DELETE = MarkedForDeletion, ToBeDeleted = MarkedForDeletion,
        ToDelete = MarkedForDeletion,
        DELETED = Deleted, DeletedObject = Deleted, Dirty = Deleted, Eliminar = Deleted, ForceDelete = Deleted,
        oldDeleted = Deleted, ORDERED_TO_DELETE = Deleted, PendingDeleteIntegrity = Deleted,
        PersistableRemoved = Deleted, PERSISTENT_REMOVED = Deleted, PhisicalDeleted = Deleted,
        Removed = Deleted, Suppress = Deleted,
        Fake = Dummy, NonExistingRelated = Dummy, NotExist = Dummy
    }
}
