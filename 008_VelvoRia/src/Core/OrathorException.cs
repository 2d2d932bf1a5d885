/*
 * Defines an application exception that tells the code catching it what to do next, and can carry
 * a title and icon for showing it to the user. Each constructor fixes Action: message-only and
 * message-plus-inner set ThrowException, message-plus-title-plus-icon sets DisplayMessage, and the
 * remaining overloads take the action as an argument. Title and Icon stay settable after
 * construction.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace VelvoRia.Core
{
    [Serializable]
    public class OrathorException : ApplicationException, ISerializable
    {
        private ActionOnCatch eAction;
        public  ZalvovexExMesgIcon Icon
        {
            get
            {
                return eIcon;
            }
            set
            {
                eIcon = value;
            }
        }
        public string Title
        {
            get
            {
                return sTitle;
            }
            set
            {
                sTitle = value;
            }
        }

        private string sTitle;
        private ZalvovexExMesgIcon eIcon;

        /// <summary>
        /// The setter is private, so once a constructor has chosen the action it cannot be changed.
        /// </summary>
        public ActionOnCatch Action
        {
            get
            {
                return eAction;
            }
            private set
            {
                eAction = value;
            }
        }
       

        /// <summary>
        /// Sets no action, so Action keeps the ActionOnCatch default value and Title stays null.
        /// </summary>
        public OrathorException() : base() { }
        
        // Constructor that takes a message.
        public OrathorException(String message)
            : base(message)
        {
            Action = ActionOnCatch.ThrowException;
        }

        /// <summary>
        /// The only constructor that fills Title and Icon, which fits the DisplayMessage action it
        /// selects.
        /// </summary>
        public OrathorException(String message, string title, ZalvovexExMesgIcon icon)
            : base(message)
        {
            Action = ActionOnCatch.DisplayMessage;
            Title = title;
            Icon = icon;
        }

        // Constructor that takes a message.
        public OrathorException(String message, ActionOnCatch action)
            : base(message)
        {
            Action = action;
        }

        // Constructor that takes a message and inner exception.
        public OrathorException(String message, Exception innerException)
            : base(message, innerException)
        {
            Action = ActionOnCatch.ThrowException;
        }

        // Constructor that takes a message and inner exception.
        public OrathorException(String message, Exception innerException, ActionOnCatch action)
            : base(message, innerException)
        {
            Action = action;
        }

        // Serialization Ctor
        public OrathorException(SerializationInfo info,
           StreamingContext context) : base(info, context) { }

    }
}
