/*
 * Base class for business entities that keeps edit snapshots, validation errors and a persistence
 * state. copyState, undoChanges, acceptChanges and hasChanged use reflection to build an undo
 * stack: each snapshot stores the subclass fields in a dictionary keyed "DeclaringType!Field" and
 * recurses into child BusinessObject fields, so each copyState should later be matched by one
 * undoChanges or acceptChanges. IsValid runs the validator and then the ExternalValidation
 * handlers, and merges both error lists into the broken-rules dictionary that the IDataErrorInfo
 * members read. Serialization callbacks set a flag that stops key and state changes while data is
 * loaded.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using Zalvovex.Evil;
using Zalvovex.EvilAttributes;

namespace VelvoRia.Core
{
    [Serializable]
    [DataContract(Name = "BusinessObject", Namespace = "Core", IsReference = true)]
    public abstract class BusinessObject : ICloneable, INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Handlers receive the object being validated; IsValid raises the event with a null
        /// property name, and handlers can report problems through AddExternalError.
        /// </summary>
        public delegate void ExternalValidateDelegate(BusinessObject sender, string propertyName);
        public event ExternalValidateDelegate ExternalValidation;

        /// <summary>
        /// Holds one serialized field snapshot per copyState call, newest on top; undoChanges and
        /// acceptChanges each pop one.
        /// </summary>
        [NotUndoable]
        private Stack<byte[]> stateStack = new Stack<byte[]>();

        /// <summary>
        /// Raw result of the last validator run; LastValidationResult also takes external errors
        /// into account.
        /// </summary>
        protected bool bValid;

        //flag que indica si el usuario ha requerido invocar a validar
        protected bool bUserRequestedValidation;

        protected bool bIsKeyChanged;

        //determina si el objeto ha sido o no cambiado
        private bool dirty = false;

        /// <summary>
        /// Backing field of PersistenceState; set it through the property so that IsKeyChanged is
        /// reset for Unchanged and New.
        /// </summary>
        private PersistenceStateEnum ePersistenceState;

        /// <summary>
        /// Created on the first IsValid call and reused by every later call.
        /// </summary>
        private ZalvovexEvilValidator zalvovexEvil;

        //Determina si se está serializando/deserializando
        private bool isSerializingDeserializing;

        /// <summary>
        /// Errors from the validator, replaced on every IsValid call.
        /// </summary>
        private List<ZalvovexValidationError> objErrorListInternal;
        /// <summary>
        /// Errors added through AddExternalError; IsValid keeps them, and only CleanExternalErrors
        /// empties the list.
        /// </summary>
        private List<ZalvovexValidationError> objErrorListExternal;

        /// <summary>
        /// Maps a property name to its distinct messages from both error lists; IsValid rebuilds it
        /// from scratch.
        /// </summary>
        internal Dictionary<string, List<string>> diccBrokenRules;
        /// <summary>
        /// Returned by getGuid; nothing in this class assigns it, so it stays empty unless other
        /// code sets it.
        /// </summary>
        internal string guid = string.Empty;
        
        internal bool isDuplicated;

        /// <summary>
        /// Subclasses implement the field copy from another instance.
        /// </summary>
        public abstract void Copy(BusinessObject objBO);

        //constructor de la clase. ejecuta el constructor de la clase por defecto
        public BusinessObject()
        {
            this.initializeBusinessObject();
        }

        /// <summary>
        /// Shared by the constructor and the deserializing callback, because deserialization does
        /// not run the constructor and the lists would otherwise stay null.
        /// </summary>
        private void initializeBusinessObject()
        {
            this.objErrorListInternal = new List<ZalvovexValidationError>();
            this.objErrorListExternal = new List<ZalvovexValidationError>();
            this.diccBrokenRules = new Dictionary<string, List<string>>();
            this.isDuplicated = false;
        }

        /// <summary>
        /// Propiedad que determina si la clave ha sido modificada
        /// </summary>
        public bool IsKeyChanged
        {
            get { return this.bIsKeyChanged; }
            // Writes made during serialization or deserialization are dropped, so setters that run
            // while data loads leave the flag unchanged.
            protected set 
            {
                if (!isSerializingDeserializing)
                {
                    this.bIsKeyChanged = value;
                }
            }
        }

        public bool IsDuplicated
        {
            get { return this.isDuplicated; }
            set { this.isDuplicated = value; }
        }

        internal List<ZalvovexValidationError> InternalErrors
        {
            get { return objErrorListInternal; }
        }

        internal List<ZalvovexValidationError> ExternalErrors
        {
            get { return objErrorListExternal; }
        }

        /// <summary>
        /// Serialized under the name "internal_CurrentHashCode"; this class only stores the value
        /// and never computes it.
        /// </summary>
        [DataMember(Name = "internal_CurrentHashCode")]
        public int CurrentHashCode { get; set; }

        [OnSerializing]
        private void setSerializing(StreamingContext c)
        {
            isSerializingDeserializing = true;
        }

        [OnDeserializing]
        private void setDeserializing(StreamingContext c)
        {
            // Field initializers do not run on deserialization, so the error lists and the
            // snapshot stack are recreated here before any member is filled in.
            isSerializingDeserializing = true;
            initializeBusinessObject();
            this.stateStack = new Stack<byte[]>();
        }

        [OnDeserialized]
        private void setDeserialized(StreamingContext c)
        {
            this.isSerializingDeserializing = false;
        }

        [OnSerialized]
        private void setSerialized(StreamingContext c)
        {
            this.isSerializingDeserializing = false;
        }

        //determina si el @field es No Serilizable por el atributo [NotUndoable]
        private bool notUndoableField(System.Reflection.FieldInfo field)
        {
            // Fields marked NotUndoable are left out of every snapshot, restore and comparison.
            return Attribute.IsDefined((System.Reflection.MemberInfo)field, typeof(NotUndoableAttribute));
        }

        //Obtiene el nombre del @field para almacenarlo en la tabla Hash
        private string getFieldName(System.Reflection.FieldInfo field)
        {
            // Builds the same "Type!field" key the snapshot loops use, for example "Order!total";
            // the type prefix keeps fields with the same name at different class levels apart.
            return field.DeclaringType.Name + "!" + field.Name;
        }

        public void copyState()
        {
            // The scan starts at the runtime type and climbs base types, and it stops before
            // BusinessObject, so the fields declared in this class are never captured.
            Type t = this.GetType();

            HybridDictionary hd = new HybridDictionary();
            do
            {
                System.Reflection.FieldInfo[] fields =
                    t.GetFields(System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

                foreach (System.Reflection.FieldInfo f in fields)
                {
                    // The DeclaringType check keeps inherited fields from being captured twice,
                    // because each level is handled on its own pass.
                    if (f.DeclaringType == t && !notUndoableField(f))
                    {
                        //si lo que hay es un BusinessObject o una lista cargada de BusinessObject
                        //en el segundo caso no se va a llamar a copiar estado
                        object value = f.GetValue(this);
                        // A child business object pushes a snapshot onto its own stack instead of
                        // being stored here; a null child is skipped.
                        if (typeof(BusinessObject).IsAssignableFrom(f.FieldType))
                        {
                            if (value != null)
                            {
                                ((BusinessObject)value).copyState();
                            }
                        }
                        else
                        {
                            string temp = f.DeclaringType.Name + "!" + f.Name;
                            // Any other value, including a list of business objects, is stored as
                            // it is and serialized by value below, so it must be serializable.
                            hd.Add(temp, value);
                        }
                    }
                }
                t = t.BaseType;
            }
            while (t != typeof(BusinessObject));

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                // Serializing the whole dictionary makes a deep copy, so later edits to lists or
                // other objects held in these fields do not change the snapshot.
                bf.Serialize(ms, hd);

                stateStack.Push(ms.ToArray());
            }
        }

        /// <summary>
        /// Restores the newest snapshot and drops it; with an empty stack nothing happens, and
        /// child objects are not visited either.
        /// </summary>
        public void undoChanges()
        {
            if (stateStack.Count > 0)
            {
                HybridDictionary hd;

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(stateStack.Pop()))
                {
                    ms.Position = 0;

                    BinaryFormatter bf = new BinaryFormatter();
                    hd = (HybridDictionary)bf.Deserialize(ms);
                }


                Type t = this.GetType();
                do
                {
                    System.Reflection.FieldInfo[] fields =
                        t.GetFields(System.Reflection.BindingFlags.NonPublic | 
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                       
                    foreach (System.Reflection.FieldInfo f in fields)
                    {
                        if (f.DeclaringType == t && !notUndoableField(f))
                        {
                            object value = f.GetValue(this);
                            // Children roll back through their own stacks, so each child needs a
                            // matching copyState from the earlier recursive call.
                            if (typeof(BusinessObject).IsAssignableFrom(f.FieldType))
                            {
                                if (value != null)
                                {
                                    ((BusinessObject)value).undoChanges();
                                }
                            }
                            else
                            {
                                string temp = f.DeclaringType.Name + "!" + f.Name;
                                // The value is looked up by the same key that copyState used; a
                                // key missing from the snapshot gives null.
                                f.SetValue(this, hd[temp]);
                            }
                        }
                    }
                    t = t.BaseType;
                }
                while (t != typeof(BusinessObject));
            }

        }

        /// <summary>
        /// Keeps the current values and throws away the newest snapshot on this object and,
        /// recursively, on its non-null children; with an empty stack nothing happens.
        /// </summary>
        public void acceptChanges()
        {
            if (stateStack.Count > 0)
            {
                stateStack.Pop();
                Type t = this.GetType();
                do
                {
                    System.Reflection.FieldInfo[] fields =
                        t.GetFields(System.Reflection.BindingFlags.NonPublic |
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

                    foreach (System.Reflection.FieldInfo f in fields)
                    {
                        if (f.DeclaringType == t && !notUndoableField(f) && typeof(BusinessObject).IsAssignableFrom(f.FieldType))
                        {
                            object value = f.GetValue(this);
                            if (value != null)
                            {
                                ((BusinessObject)value).acceptChanges();
                            }
                        }
                    }
                    t = t.BaseType;
                }
                while (t != typeof(BusinessObject));
            }
        }

        /// <summary>
        /// With no snapshot the result is false; otherwise the current values are compared with a
        /// snapshot.
        /// </summary>
        public bool hasChanged()
        {
            bool result = false;

            if (stateStack.Count > 0)
            {
                // ToArray lists the stack from top to bottom, so the last element is the oldest
                // snapshot; with snapshots A then B pushed, arr is {B, A} and the comparison runs
                // against A.
                byte[][] arr = stateStack.ToArray();
                HybridDictionary targetList;
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(arr[arr.Length - 1]))
                {
                    ms.Position = 0;

                    BinaryFormatter bf = new BinaryFormatter();
                    targetList = (HybridDictionary)bf.Deserialize(ms);
                }

                HybridDictionary SourceList = new HybridDictionary();

                Type t = this.GetType();
                do
                {
                    System.Reflection.FieldInfo[] fields =
                        t.GetFields(System.Reflection.BindingFlags.NonPublic |
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

                    foreach (System.Reflection.FieldInfo f in fields)
                    {
                        if (f.DeclaringType == t && !notUndoableField(f))
                        {
                            object value = f.GetValue(this);
                            if (typeof(BusinessObject).IsAssignableFrom(f.FieldType))
                            {
                                if (value == null)
                                    continue;

                                // A changed child makes the result true and stops the scan of the
                                // fields at this class level.
                                result = ((BusinessObject)value).hasChanged();
                                if (result)
                                    break;
                            }
                            else
                            {
                                string temp = f.DeclaringType.Name + "!" + f.Name;
                                SourceList.Add(temp, value);
                            }
                        }
                    }
                    t = t.BaseType;
                }
                while (t != typeof(BusinessObject));

                // Fields are compared only when no child reported a change, and the loop stops at
                // the first key whose stored value differs from the current one.
                if (!result)
                {
                    string[] keys = new string[targetList.Count];
                    targetList.Keys.CopyTo(keys, 0);
                    for (int i = 0; i < keys.Length && !result; i++)
                    {
                        result = !object.Equals(targetList[keys[i]], SourceList[keys[i]]);
                    }
                }
            }

            return result;
        }

        //método que identifica si el objeto ha sido o no cambiado
        public bool isObjectDirty()
        {
            return this.dirty;
        }

        //método que indica al objeto que se ha modificado
        public void markObjectAsDirty()
        {
            this.dirty = true;
        }

        /// <summary>
        /// Indica si el objeto es o no correcto
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            if (zalvovexEvil == null)
                zalvovexEvil = new ZalvovexEvilValidator(this);

            CleanInternalErrors();
            // This clears every broken rule, external ones included, and they are added back from
            // the external list after the handlers have run.
            CleanBrokenrules();

            this.LastValidationResult = zalvovexEvil.IsValid();

            if (zalvovexEvil.ValidationErrors != null)
            {
                foreach (ZalvovexValidationError error in zalvovexEvil.ValidationErrors)
                {
                    objErrorListInternal.Add(error);
                    AddBrokenRule(error.PropertyName, error.ErrorMessage);
                }
            }

            // Handlers run after the internal check, so anything they add through AddExternalError
            // shows in the result returned below.
            if (this.ExternalValidation != null)
                this.ExternalValidation(this, null);

            // Puts back the broken rules for external errors, both old ones and those just added
            // by handlers.
            foreach (ZalvovexValidationError error in this.objErrorListExternal)
            {
                AddBrokenRule(error.PropertyName, error.ErrorMessage);
            }

            return this.LastValidationResult;
        }

        //Indica si el último resultado de la validación fue correcto
        //se puede llamar a la validación los errores externos pueden haber cambiadoo
        public bool LastValidationResult
        {
            get
            {
                // Valid only when the validator passed and there are no external errors; for
                // example a passing validator with one external error gives false.
                return this.bValid && (this.objErrorListExternal == null || 
                    this.objErrorListExternal.Count == 0);
            }
            private set
            {
                this.bValid = value;
            }
        }

        //Limpia los errores internos
        //Limpia el diccionario de elementos inválidos
        public void CleanInternalErrors()
        {
            if ( this.objErrorListInternal != null)
            {
                foreach (ZalvovexValidationError error in this.objErrorListInternal)
                {
                    // Removing by property name drops the whole entry, so external messages for
                    // the same property also leave the dictionary.
                    RemoveBrokenRule(error.PropertyName);
                }
                this.objErrorListInternal.Clear();
            }
        }

        public void CleanExternalErrors()
        {
            if (this.objErrorListExternal != null)
            {
                foreach (ZalvovexValidationError error in this.objErrorListExternal)
                {
                    RemoveBrokenRule(error.PropertyName);
                }

                this.objErrorListExternal.Clear();
            }
        }

        /// <summary>
        /// Records the error in both the broken rules and the external list and marks the last
        /// result invalid, without running the validator.
        /// </summary>
        public void AddExternalError(string propertyName, string msgError)
        {
            this.AddBrokenRule(propertyName, msgError);
            this.objErrorListExternal.Add(new ZalvovexValidationError(propertyName, msgError));
            this.LastValidationResult = false;
        }

        public bool BrokenRuleExists(string property)
        {
            return diccBrokenRules.ContainsKey(property); 
        }

        public void AddBrokenRule(string property, string msgError)
        {
            // A null property name fails here, because a dictionary does not accept null keys.
            if (!this.diccBrokenRules.ContainsKey(property))
            {
                this.diccBrokenRules[property] = new List<string>();
            }
            // The same message for the same property is stored only once, however often it is
            // reported.
            if (!this.diccBrokenRules[property].Contains(msgError))
            {
                this.diccBrokenRules[property].Add(msgError);
            }
        }

        public void RemoveBrokenRule(string property)
        {
            if (this.diccBrokenRules.ContainsKey(property))
            {
                this.diccBrokenRules.Remove(property);
            }
        }

        public void CleanBrokenrules()
        {
            this.diccBrokenRules.Clear();
        }

        public Dictionary<string, List<string>> GetBrokenRules()
        {
            // Returns the live dictionary, not a copy, so changes made by the caller affect this
            // object.
            return this.diccBrokenRules;
        }

        public string GetBrokenRules(string property)
        {
            // Puts each message for the property on its own line; a property with no entry gives
            // an empty string.
            StringBuilder strMessage = new StringBuilder();

            if (this.diccBrokenRules.ContainsKey(property))
            {
                foreach (string msg in this.diccBrokenRules[property])
                {
                    strMessage.AppendLine(msg);
                }
            }

            return strMessage.ToString();
        }

        public bool IsBrokenRules()
        {
            return diccBrokenRules.Count > 0;
        }

        /// <summary>
        /// Gestión de estados
        /// </summary>

        public void setMarkedForDeletion()
        {
            if (this.PersistenceState != PersistenceStateEnum.Deleted)
            {
                this.PersistenceState = PersistenceStateEnum.MarkedForDeletion;
            }
        }

        public void setNew()
        {
            if (this.PersistenceState != PersistenceStateEnum.Deleted)
            {
                this.PersistenceState = PersistenceStateEnum.New;
            }
        }

        public void setUnchanged()
        {
            if (this.PersistenceState != PersistenceStateEnum.Deleted)
            {
                this.PersistenceState = PersistenceStateEnum.Unchanged;
            }
        }

        public void setDeleted()
        {
            this.PersistenceState = PersistenceStateEnum.Deleted;
        }

        public void setModified()
        {
            if (this.PersistenceState != PersistenceStateEnum.Deleted)
            {
                this.PersistenceState = PersistenceStateEnum.Modified;
            }
        }

        public bool HasPropertyChanged()
        {
            // Any state other than Unchanged counts as changed, New and Deleted included.
            return this.PersistenceState != PersistenceStateEnum.Unchanged;
        }

        public void CopyErrors(BusinessObject invalidObject)
        {
            // Errors are taken only from an object of the same runtime type with an equal hash
            // code that failed its last validation.
            if (this.GetType() == invalidObject.GetType() &&
                this.GetHashCode() == invalidObject.GetHashCode() &&
                !invalidObject.LastValidationResult)
            {
                // The lists are shared, not copied, so later changes to either object's errors
                // show in both; the broken-rules dictionary is left as it was.
                this.objErrorListExternal = invalidObject.objErrorListExternal;
                this.objErrorListInternal = invalidObject.objErrorListInternal;
                this.LastValidationResult = false;
            }
        }

        public string getSHA1(string input)
        {
            //se trata de obtener el hashcode de una forma determinista
            Encoding.Unicode.GetEncoder();
            // The input is hashed as UTF-8, so the result depends only on the text; a null input
            // throws.
            byte[] data = Encoding.UTF8.GetBytes(input);
            System.Security.Cryptography.SHA1 sha = new SHA1Managed();
            byte[] result = sha.ComputeHash(data);

            StringBuilder strBuild = new StringBuilder();

            for (int i = 0; i < result.Length; i++)
            {
                // Each of the 20 SHA-1 bytes becomes two uppercase hex digits, giving 40
                // characters; the byte 10 becomes "0A".
                strBuild.Append(result[i].ToString("X2"));
            }
            return strBuild.ToString();
        }

        /// <summary>
        /// Clone goes through this virtual method so that subclasses can change how copies are
        /// made.
        /// </summary>
        protected virtual object GetClone()
        {
            return Cloner.Clone(this);
        }

        public object Clone()
        {
            return GetClone();
        }

        #region Para el binding de la pantallas

        #region Implementación INotifyPropertyChanged
        //evento que se dispara cuando una propiedad cambia
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Order 1000 puts this member after the members with lower Order values when the object is
        /// serialized.
        /// </summary>
        [DataMember(Name = "PersistenceState", Order = 1000)]
        public PersistenceStateEnum PersistenceState
        {
            get
            {
                return this.ePersistenceState;
            }
            set
            {
                this.ePersistenceState = value;
                // Entering Unchanged or New clears IsKeyChanged, which has no effect during
                // serialization because of the guard in that setter.
                if (this.ePersistenceState == PersistenceStateEnum.Unchanged ||
                    this.ePersistenceState == PersistenceStateEnum.New)
                {
                    this.IsKeyChanged = false;
                }
            }
        }

        public void OnPropertyChanged(string propertyName)
        {
            // Without subscribers no event is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Entry point for property setters: it updates the state and then tells the bindings;
        /// calls made while the object is being serialized or deserialized are ignored.
        /// </summary>
        public void ChangePersistenceState(PersistenceStateEnum persistenceState, string propertyName)
        {
            if (isSerializingDeserializing)
                return;

            // An object that is New stays New when asked to become Modified, because it has not
            // been stored yet; every other request is applied, Deleted included.
            if (this.PersistenceState != PersistenceStateEnum.New || persistenceState != PersistenceStateEnum.Modified)
                this.PersistenceState = persistenceState;

            if (this.PersistenceState == PersistenceStateEnum.New)
            {
                this.IsKeyChanged = false;
            }

            // A null name changes only the state and raises no PropertyChanged.
            if (propertyName != null)
            OnPropertyChanged(propertyName);
        }

        #region Para tratar los errores con IDataErrorInfo

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        public string Error
        {
            get { return GetError(); }
        }

        /// <summary>
        /// Internal messages come before external ones, one per line, and Trim removes the final
        /// line break; an object without errors gives an empty string.
        /// </summary>
        public string GetError()
        {
            string strErrors = string.Empty;
            if ( this.objErrorListInternal != null)
            {
                foreach ( ZalvovexValidationError error in objErrorListInternal)
                {
                    strErrors += error.ErrorMessage + System.Environment.NewLine;
                }
            }

            if (this.objErrorListExternal != null)
            {
                foreach (ZalvovexValidationError error in objErrorListExternal)
                {
                    strErrors += error.ErrorMessage + System.Environment.NewLine;
                }
            }

            return strErrors.Trim();
        }

        /// <summary>
        /// Unlike GetError(), this result is not trimmed, so a non-empty result ends with a line
        /// break.
        /// </summary>
        public string GetError(string propertyName)
        {
            string strErrors = string.Empty;
            if (this.objErrorListInternal != null)
            {
                foreach (ZalvovexValidationError error in objErrorListInternal)
                {
                    if (error.PropertyName == propertyName)
                    {
                        strErrors += error.ErrorMessage + System.Environment.NewLine;
                    }
                }
            }

            if (this.objErrorListExternal != null)
            {
                foreach (ZalvovexValidationError error in objErrorListExternal)
                {
                    if (error.PropertyName == propertyName)
                    {
                        strErrors += error.ErrorMessage + System.Environment.NewLine;
                    }
                }
            }

            return strErrors;
        }

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        public string this[string propertyName]
        {
            // IDataErrorInfo reads an empty string here as "no error for this property".
            get { return GetError(propertyName); }
        }
        #endregion

        #endregion

        #region Búsqueda en el búfer local cliente

        public string getGuid()
        {
            return this.guid;
        }

        #endregion
    }
}
