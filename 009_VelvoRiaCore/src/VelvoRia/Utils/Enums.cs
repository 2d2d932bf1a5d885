/*
 * Holds the enumerations shared by the application: business centres, work-site states, lock
 * results, modal-window answers and cost types. EstadoDeObra and LockingResult also declare alias
 * members that reuse a primary member's value. Code written with any alias therefore compiles to
 * the same number and compares equal to that primary member.
 */
namespace VelvoRia.Utils {
    /// <summary>
    /// Espacio de nombres con enums.
    /// </summary>
    namespace Enums {
        /// <summary>
        /// Centros de negocio.
        /// </summary>
        public enum CentroDeNegocio {
            /// <summary>
            /// Members take values from 0 in declaration order, PR = 0 through GP = 6, so
            /// default(CentroDeNegocio) is PR. Inserting or reordering members renumbers every
            /// member after the change.
            /// </summary>
            PR,
            OB,
            GI,
            CC,
            AL,
            GE,
            GP
        }

        /// <summary>
        /// Tipos de estados obras.
        /// </summary>
        public enum EstadoDeObra {
            Abiertas,
            Activas,
            Cerradas,

            // Nombres de los combos: Todos son las obras abiertas.
            Todos = Abiertas,
            /// <summary>
            /// Activo equals Activas (1) and Inactivo equals Cerradas (2); the combo names add no
            /// new states.
            /// </summary>
            Activo = Activas,
            Inactivo = Cerradas
        }

        /// <summary>
        /// Resultado del lock de una clave.
        /// </summary>
        public enum LockingResult {
            /// <summary>
            /// Exito al realizar el lock.
            /// </summary>
            Success,
            /// <summary>
            /// Fallo porque ya está en lock.
            /// </summary>
            Fail_Already_Blocked,
            /// <summary>
            /// Fallo porque no existe el lock.
            /// </summary>
            Fail_Non_Existing,
            /// <summary>
            /// Fallo porque se desconune el problema.
            /// </summary>
            Fail_Unknown_Reason,

            // Otros nombres con que los llamadores escriben los mismos cuatro resultados.
            // Success: el lock se obtuvo (o ya lo tiene esta sesión).
            _Ok = Success, Allowed = Success, Already = Success, BloqueoOK = Success, Correct = Success,
            /// <summary>
            /// Every name in this block equals Success, whose value is 0, so a result compared
            /// against any of them, for example Ok, OK or LockOK, behaves exactly like a comparison
            /// with Success. Enum.ToString on a value that several names share is not defined to
            /// return a particular one, so text produced from these results may show an alias
            /// instead of Success.
            /// </summary>
            CORRECT = Success, Correcto = Success, Exclusive = Success, ExclusiveLock = Success,
            /// <summary>
            /// Each alias gives an explicit value. An alias added without one would take the
            /// previous member's value plus one: placed right after WithoutError = Success, it
            /// would become 1, which is Fail_Already_Blocked.
            /// </summary>
            ExistingObjectLocked = Success, Exito = Success, ExitoRecurso = Success, HasBeenLocked = Success,
            HasReferences = Success, Lock = Success, LOCK_OK = Success, LOCK_RESULT_OK = Success,
            LOCK_SUCCESS = Success, LOCK_SUCCESSFUL = Success, Lock_Taken = Success, LOCKED_OK = Success,
            LockedAlreadyByTheUser = Success, LockedByCurrentUser = Success, LockEdit = Success,
            LOCKING_OK = Success, LOCKING_RESULT_OK = Success, LockingOk = Success, lockingOK = Success,
            LockingResultOK = Success, LockingSuccess = Success, LockingSucess = Success, LockOK = Success,
            LockOk = Success, LockSuccessful = Success, Logged = Success, NO_ERROR = Success,
            /// <summary>
            /// Some names here read like failures or states, such as NoLockEdit, UNLOCKED or
            /// OBJECT_UPDATED_AFTER_LAST_SAVE, but the code assigns them Success, and only the
            /// assigned value counts.
            /// </summary>
            NoError = Success, NoLockEdit = Success, NotBlocked = Success, OBJECT_UPDATED_AFTER_LAST_SAVE = Success,
            ObjectLockGranted = Success, Ok = Success, OK = Success, ok = Success, OptimisticLockingOK = Success,
            PreviouslyLocked = Success, RecordLocked = Success, ReloadEntity = Success, ROk = Success,
            SUCCEED = Success, SUCCEEDED = Success, SUCCESS = Success, success = Success, Successful = Success,
            SUCCESSFUL = Success, TryLock = Success, UNLOCKED = Success, WithoutError = Success,
            // Fail_Already_Blocked: el registro existe pero lo tiene bloqueado otro (o cambió).
            ALREADY_LOCKED = Fail_Already_Blocked, Alreadylock = Fail_Already_Blocked, AlreadyLocked = Fail_Already_Blocked,
            /// <summary>
            /// Every name in this block equals Fail_Already_Blocked, value 1: the record exists but
            /// is locked by someone else or has changed. Names are case-sensitive, so CHANGED here
            /// is 1 while Changed in the next block is Fail_Non_Existing, 2. The two are different
            /// results.
            /// </summary>
            alreadyLocked = Fail_Already_Blocked, BLOCK_PERMANENT = Fail_Already_Blocked, BLOCK_TEMPORARY = Fail_Already_Blocked,
            BLOCKED = Fail_Already_Blocked, Blocked = Fail_Already_Blocked, bloqueado = Fail_Already_Blocked,
            bloquedDataBase = Fail_Already_Blocked, BloqueoFallido = Fail_Already_Blocked, CannotLock = Fail_Already_Blocked,
            CANT_LOCK = Fail_Already_Blocked, CHANGED = Fail_Already_Blocked, DATOSMODIFICADOS = Fail_Already_Blocked,
            ElementLocked = Fail_Already_Blocked, EntityLocked = Fail_Already_Blocked, ERROR_BLOQUEO_ESCRITURA = Fail_Already_Blocked,
            ErrorLockedByOtherUser = Fail_Already_Blocked, ErrorLockOtherUser = Fail_Already_Blocked,
            /// <summary>
            /// fail, lowercase, is also Fail_Already_Blocked (1). A caller that writes fail
            /// therefore gets the "already locked" outcome, not the unknown-reason one.
            /// </summary>
            ErrorModified = Fail_Already_Blocked, EXISTANT = Fail_Already_Blocked, fail = Fail_Already_Blocked,
            FailByOther = Fail_Already_Blocked, HasBeenUpdated = Fail_Already_Blocked, HasNotBeenLocked = Fail_Already_Blocked,
            IS_LOCKED = Fail_Already_Blocked, IsLocked = Fail_Already_Blocked, LOCK_CONTENT_RECORD_LOCKED = Fail_Already_Blocked,
            LOCK_DENIED = Fail_Already_Blocked, LOCK_RECORD_LOCKED = Fail_Already_Blocked, LOCK_RESULT_ERROR_ALREADY_LOCK = Fail_Already_Blocked,
            Locked = Fail_Already_Blocked, LOCKED = Fail_Already_Blocked, locked = Fail_Already_Blocked,
            LOCKED_BY_OTHER = Fail_Already_Blocked, LOCKED_BY_OTHER_USER = Fail_Already_Blocked,
            LOCKED_BY_OTHERS = Fail_Already_Blocked, LOCKED_RECORD = Fail_Already_Blocked, LOCKED_UPDATED = Fail_Already_Blocked,
            LockedByAnother = Fail_Already_Blocked, LockedByAnotherTransaction = Fail_Already_Blocked,
            LockedObjectHasBeenUpdated = Fail_Already_Blocked, LockedRecord = Fail_Already_Blocked,
            LockFailed = Fail_Already_Blocked, LOCKING_RESULT_NOT_LOCKED = Fail_Already_Blocked,
            LOCKING_RESULT_WAIT = Fail_Already_Blocked, LockingError = Fail_Already_Blocked, lockingError = Fail_Already_Blocked,
            LockingFailure = Fail_Already_Blocked, LockingResultLockedByOther = Fail_Already_Blocked,
            LockLocked = Fail_Already_Blocked, LockNotObtained = Fail_Already_Blocked, MarkedByOther = Fail_Already_Blocked,
            /// <summary>
            /// NOT_LOCKED_SUCCESS and NotLocked equal Fail_Already_Blocked, whatever their wording
            /// suggests; a switch must treat them as that failure.
            /// </summary>
            NoLock_Locked = Fail_Already_Blocked, NOLOCKED = Fail_Already_Blocked, NOT_LOCKED_SUCCESS = Fail_Already_Blocked,
            NotLocked = Fail_Already_Blocked, NotModifiedError = Fail_Already_Blocked, OBJECT_LOCKED_YET = Fail_Already_Blocked,
            OBJECT_MODIFIED_OUTSIDE = Fail_Already_Blocked, ObjectLocked = Fail_Already_Blocked,
            ObjectLockedByOther = Fail_Already_Blocked, ObjectLockNotGranted = Fail_Already_Blocked,
            ObjectModified = Fail_Already_Blocked, ObjetoBloqueado = Fail_Already_Blocked, OtherCorrection = Fail_Already_Blocked,
            OtherUserFail = Fail_Already_Blocked, OtherUserUpdate = Fail_Already_Blocked, PROCESS_LOCKED = Fail_Already_Blocked,
            ReadLocking = Fail_Already_Blocked, RECORD_LOCKED = Fail_Already_Blocked, RecordChanged = Fail_Already_Blocked,
            RecordLockedButModified = Fail_Already_Blocked, RecordLockedByOtherProgram = Fail_Already_Blocked,
            RecordUsed = Fail_Already_Blocked, RegisterInUse = Fail_Already_Blocked, Reloaded = Fail_Already_Blocked,
            RLcd = Fail_Already_Blocked, ROW_MODIFIED = Fail_Already_Blocked, SharedLock = Fail_Already_Blocked,
            UPDATED = Fail_Already_Blocked, UsedError = Fail_Already_Blocked, VersionMismatch = Fail_Already_Blocked,
            YA_ESTABA_BLOQUEADO = Fail_Already_Blocked,
            // Fail_Non_Existing: el registro ya no existe.
            ALREADY_DELETED = Fail_Non_Existing, AT_DATA_BASE = Fail_Non_Existing, Changed = Fail_Non_Existing,
            CheckFailed = Fail_Non_Existing, DataBaseChanged = Fail_Non_Existing, DataBaseDeleteObject = Fail_Non_Existing,
            DataBaseRowDoesNotExist = Fail_Non_Existing, Delete = Fail_Non_Existing, DELETED = Fail_Non_Existing,
            Deleted = Fail_Non_Existing, DELETED_BY_OTHER = Fail_Non_Existing, DeletedError = Fail_Non_Existing,
            DeletedObject = Fail_Non_Existing, DoesNotExist = Fail_Non_Existing, DoesntExist = Fail_Non_Existing,
            DoNotExist = Fail_Non_Existing, DontExist = Fail_Non_Existing, ElementDeleted = Fail_Non_Existing,
            EntityRemoved = Fail_Non_Existing, error = Fail_Non_Existing, ErrorExists = Fail_Non_Existing,
            ErrorNotExists = Fail_Non_Existing, ErrorRemoved = Fail_Non_Existing, HasBeenDeleted = Fail_Non_Existing,
            /// <summary>
            /// IS_NOT_LOCKED and INTEGRITY_ERROR belong here by their assigned value, 2, and are
            /// handled as a missing record.
            /// </summary>
            INTEGRITY_ERROR = Fail_Non_Existing, IS_NOT_LOCKED = Fail_Non_Existing, KeyNotFound = Fail_Non_Existing,
            LOCK_CONTENT_DELETED = Fail_Non_Existing, LOCK_DOESNT_EXIST = Fail_Non_Existing, LOCK_RECORD_DELETED = Fail_Non_Existing,
            LOCK_RESULT_ERROR_OBJECT_NOT_EXISTS = Fail_Non_Existing, LockDeleted = Fail_Non_Existing,
            LockedObjectHasBeenDeleted = Fail_Non_Existing, LOCKING_RESULT_DELETED = Fail_Non_Existing,
            LOCKING_RESULT_NOT_EXISTS = Fail_Non_Existing, LockingDeleted = Fail_Non_Existing,
            LockingResultNotExists = Fail_Non_Existing, Missing = Fail_Non_Existing, NO_EXIST = Fail_Non_Existing,
            NO_EXISTE = Fail_Non_Existing, NO_SUCH_OBJECT = Fail_Non_Existing, NoData = Fail_Non_Existing,
            NoDataToLock = Fail_Non_Existing, NoExist = Fail_Non_Existing, NoExists = Fail_Non_Existing,
            NoExistsForUpdate = Fail_Non_Existing, NoLock = Fail_Non_Existing, NoLock_Absent = Fail_Non_Existing,
            NONEXISTENT = Fail_Non_Existing, NonExistent = Fail_Non_Existing, NonExistingRecord = Fail_Non_Existing,
            NONEXISTS = Fail_Non_Existing, NoRecord = Fail_Non_Existing, NOT_EXIST = Fail_Non_Existing,
            NOT_EXISTS = Fail_Non_Existing, not_exists = Fail_Non_Existing, NOT_EXISTS_RECORD_ERROR = Fail_Non_Existing,
            NOT_FOUND = Fail_Non_Existing, notExist = Fail_Non_Existing, NotExists = Fail_Non_Existing,
            notExists = Fail_Non_Existing, OBJECT_DELETED = Fail_Non_Existing, OBJECT_LOCKED_BY_MODIFICATION_TIMEOUT = Fail_Non_Existing,
            OBJECT_NO_LONGER_EXISTS = Fail_Non_Existing, ObjectAlreadyDeleted = Fail_Non_Existing,
            ObjectDeleted = Fail_Non_Existing, ObjectNotFound = Fail_Non_Existing, ObjetoBorrado = Fail_Non_Existing,
            ObjetoEliminado = Fail_Non_Existing, OcurrencyNotExists = Fail_Non_Existing, RECORD_NOT_FOUND = Fail_Non_Existing,
            RecordDeleted = Fail_Non_Existing, recordDeleted = Fail_Non_Existing, RecordDoesNotExist = Fail_Non_Existing,
            RegisterNotExists = Fail_Non_Existing, Removed = Fail_Non_Existing, REMOVED = Fail_Non_Existing,
            RNex = Fail_Non_Existing, ROW_DELETED = Fail_Non_Existing, RowDeleted = Fail_Non_Existing,
            RowDoesntExists = Fail_Non_Existing, UNEXISTENT_RECORD = Fail_Non_Existing, WithoutStoreObject = Fail_Non_Existing,
            // Fail_Unknown_Reason: fallo por otra causa.
            CANT_ACCESS = Fail_Unknown_Reason, CONNECTION_ERROR = Fail_Unknown_Reason, Error = Fail_Unknown_Reason,
            ERROR = Fail_Unknown_Reason, ErrorDuranteLaActualizacion = Fail_Unknown_Reason, ErrorInOperation = Fail_Unknown_Reason,
            ErrorLock = Fail_Unknown_Reason, ErrorLocking = Fail_Unknown_Reason, ErrorNotLocked = Fail_Unknown_Reason,
            ErrorSystem = Fail_Unknown_Reason, ErrorUnknown = Fail_Unknown_Reason, EXCEPTION = Fail_Unknown_Reason,
            Exception = Fail_Unknown_Reason, ExceptionError = Fail_Unknown_Reason, EXCLUDED = Fail_Unknown_Reason,
            FAILURE = Fail_Unknown_Reason, InternalError = Fail_Unknown_Reason, KO = Fail_Unknown_Reason,
            LOCK_ERROR = Fail_Unknown_Reason, LOCK_OTHER_ERROR = Fail_Unknown_Reason, LOCK_RESULT_ERROR_LOCK = Fail_Unknown_Reason,
            LOCK_UNKNOW_ERROR = Fail_Unknown_Reason, LOCKED_FAILED = Fail_Unknown_Reason, LockError = Fail_Unknown_Reason,
            LockFails = Fail_Unknown_Reason, LOCKING_ERROR = Fail_Unknown_Reason, LOCKING_RESULT_ERROR = Fail_Unknown_Reason,
            LockingResultDBError = Fail_Unknown_Reason, LockingSqlError = Fail_Unknown_Reason,
            NONE = Fail_Unknown_Reason, ObjectLockLaunchException = Fail_Unknown_Reason, OKError = Fail_Unknown_Reason,
            OracleLockingError = Fail_Unknown_Reason, OrathorError = Fail_Unknown_Reason, Other = Fail_Unknown_Reason,
            otherError = Fail_Unknown_Reason, OtherError = Fail_Unknown_Reason, OtherException = Fail_Unknown_Reason,
            over = Fail_Unknown_Reason, PROBLEM_IN_SYSTEM = Fail_Unknown_Reason, RErr = Fail_Unknown_Reason,
            TABLE_LOCKING = Fail_Unknown_Reason, UnavailableElement = Fail_Unknown_Reason, undefined = Fail_Unknown_Reason,
            Undefined = Fail_Unknown_Reason, UNEXPECTED = Fail_Unknown_Reason, Unexpected = Fail_Unknown_Reason,
            UnexpectedError = Fail_Unknown_Reason, unexpectedError = Fail_Unknown_Reason, Unknow = Fail_Unknown_Reason,
            unknow = Fail_Unknown_Reason, UNKNOWN = Fail_Unknown_Reason, Unknown = Fail_Unknown_Reason,
            UNKNOWN_ERROR = Fail_Unknown_Reason, UnknownError = Fail_Unknown_Reason, UnSupported = Fail_Unknown_Reason,
            /// <summary>
            /// WithGenericError ends the alias list. Adding a fifth primary result without an
            /// explicit value after it would give that result 4, and placing it earlier would
            /// instead renumber members that follow.
            /// </summary>
            WithGenericError = Fail_Unknown_Reason
        }

        /// <summary>
        /// Enumerado para utilizar en la apertura de ventanas modales
        /// </summary>
        public enum MessageResult {
            /// <summary>
            /// YES = 0, NO = 1, CANCEL = 2, so an uninitialized MessageResult field reads as YES.
            /// </summary>
            YES,
            NO,
            CANCEL
        }

        /// <summary>
        /// Tipos de costes.
        /// </summary>
        public enum TiposCosto {
            /// <summary>
            /// MAO = 0 through GGE = 4 in declaration order; default(TiposCosto) is MAO, and
            /// reordering renumbers the later members.
            /// </summary>
            MAO,
            MAQ,
            MAT,
            SUB,
            GGE
        }
    }
}
