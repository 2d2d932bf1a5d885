/*
 * Defines the event argument types that carry the business object involved in grid locking and
 * grid save notifications. The before-save arguments derive from CancelEventArgs and start with
 * Cancel cleared, so a handler can stop the save by setting it. The after-save arguments carry the
 * same object, action and core access but offer no way to cancel. In both, the action and the core
 * access have internal setters, so only code in this assembly fills them in, and the constructor
 * sets every value at once.
 */
using System;

using VelvoRia.Core;

using System.Collections;

namespace Zalvovex.WinForms.Util
{
    #region Eventos del ObjectAlreadyBlocked
    /// <summary>
    /// Pairs a business object with a Type; both fields are public and stay null until a caller
    /// assigns them.
    /// </summary>
    public class ObjectAndType
    {
        public BusinessObject Object;
        public System.Type ObjectType;
    }

    /// <summary>
    /// Carries the business object that was found already blocked; it is read-only once
    /// constructed.
    /// </summary>
    public class ObjectAlreadyBlockedEventArgs : System.EventArgs
    {
        private BusinessObject objBusinessObject;

        public ObjectAlreadyBlockedEventArgs(BusinessObject objBO)
        {
            objBusinessObject = objBO;
        }

        public BusinessObject AlreadyBlockedObject { get { return objBusinessObject; } }
    }
    #endregion

    #region Eventos del GridBeforeCommitSave
    public class GridBeforeCommitSaveEventArgs : System.ComponentModel.CancelEventArgs
    {
        // onCreate/onDelete: the budget screen's names. This manager saves only writes and updates
        // (deletions go through BeforeDelete), so Delete is never raised here.
        public enum eSaveAction {Write, Update, Delete, onCreate = Write, onDelete = Delete};
        private eSaveAction eSave;

        private ICore objCoreAccess;

        private BusinessObject objBusinessObject;

        internal GridBeforeCommitSaveEventArgs(BusinessObject objBO, eSaveAction action, ICore objCore)
        {
            objBusinessObject = objBO;
            SaveAction = action;
            CoreAccess = objCore;
            // Cancel starts false, so the save goes ahead unless some handler sets it to true.
            Cancel = false;
        }

        public BusinessObject ObjectToSave { get { return objBusinessObject; } }

        public eSaveAction SaveAction 
        {
            get { return eSave; }
            internal set{eSave = value;}
        }

        public ICore CoreAccess
        {
            get { return objCoreAccess; }
            internal set{ objCoreAccess = value;}
        }
    }
    #endregion

    #region Eventos del GridAfterCommitSave
    public class GridAfterCommitSaveEventArgs : System.EventArgs
    {
        /// <summary>
        /// Write and Update have the same numeric values, 0 and 1, as in the before-save enum, but
        /// the two enums are separate types and need an explicit cast between them.
        /// </summary>
        public enum eSaveAction { Write, Update };
        private eSaveAction eSave;

        private ICore objCoreAccess;

        private BusinessObject objBusinessObject;

        internal GridAfterCommitSaveEventArgs(BusinessObject objBO, eSaveAction action, ICore objCore)
        {
            objBusinessObject = objBO;
            SaveAction = action;
            CoreAccess = objCore;
        }

        public BusinessObject ObjectToSave { get { return objBusinessObject; } }

        public eSaveAction SaveAction
        {
            get { return eSave; }
            internal set { eSave = value; }
        }

        public ICore CoreAccess
        {
            get { return objCoreAccess; }
            internal set { objCoreAccess = value; }
        }
    }
    #endregion

    #region Eventos del GridUserDeletedObjects
    public class GridUserDeletedObjectsEventArgs : System.EventArgs
    {
        private ArrayList objects;
        
        internal GridUserDeletedObjectsEventArgs(ArrayList deletedObjets)
        {
            objects = deletedObjets; 
        }
    }
    #endregion
}
