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
        Dummy
    }
}
