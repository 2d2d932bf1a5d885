/*
 * Holds one planning calendar as a serializable business object. It stores an id, Nombre,
 * Descripcion and a Principal flag. For each of Lunes through Domingo it stores a bool plus four
 * TimeSpan values named DesdeT1, HastaT1, DesdeT2 and HastaT2, which makes 39 fields in all. Both
 * constructors write the private fields directly, so building an object reports nothing to the
 * base class. After that, each public setter compares the new value with the stored one, and only
 * on a difference stores it and calls ChangePersistenceState with Modified and the property name.
 * Copy reuses those setters, and Equals and GetHashCode rest on the id alone.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    /// <summary>
    /// Business object perteneciente a la tabla PlanningCalendarios.
    /// </summary>
    [DataContract(IsReference = true, Name = "PlanningCalendars", Namespace = "Core")]
    public class PlanningCalendarios : BusinessObject
    {
        #region Constructores.
		/// <summary>
		/// Gives every field a defined starting value: id 0, empty strings for Nombre and
		/// Descripcion, false for Principal and the seven day flags, and DateUtil.TimeMinValue for
		/// each of the 35 TimeSpan slots. Only fields are assigned here, never properties, so
		/// neither ChangePersistenceState nor IsKeyChanged is touched while the object is built.
		/// </summary>
		public PlanningCalendarios()
		{
			this.idCalendario = 0;
			this.nombre = string.Empty;
			this.descripcion = string.Empty;
			this.principal = false;
			this.lunes = false;
			// Every TimeSpan slot gets the same DateUtil.TimeMinValue whether or not its day flag
			// is set. On a default object, a slot that was never assigned therefore looks exactly
			// like one explicitly set to that value.
			this.lunesDesdeT1 = DateUtil.TimeMinValue;
			this.lunesHastaT1 = DateUtil.TimeMinValue;
			this.lunesDesdeT2 = DateUtil.TimeMinValue;
			this.lunesHastaT2 = DateUtil.TimeMinValue;
			this.martes = false;
			this.martesDesdeT1 = DateUtil.TimeMinValue;
			this.martesHastaT1 = DateUtil.TimeMinValue;
			this.martesDesdeT2 = DateUtil.TimeMinValue;
			this.martesHastaT2 = DateUtil.TimeMinValue;
			this.miercoles = false;
			this.miercolesDesdeT1 = DateUtil.TimeMinValue;
			this.miercolesHastaT1 = DateUtil.TimeMinValue;
			this.miercolesDesdeT2 = DateUtil.TimeMinValue;
			this.miercolesHastaT2 = DateUtil.TimeMinValue;
			this.jueves = false;
			this.juevesDesdeT1 = DateUtil.TimeMinValue;
			this.juevesHastaT1 = DateUtil.TimeMinValue;
			this.juevesDesdeT2 = DateUtil.TimeMinValue;
			this.juevesHastaT2 = DateUtil.TimeMinValue;
			this.viernes = false;
			this.viernesDesdeT1 = DateUtil.TimeMinValue;
			this.viernesHastaT1 = DateUtil.TimeMinValue;
			this.viernesDesdeT2 = DateUtil.TimeMinValue;
			this.viernesHastaT2 = DateUtil.TimeMinValue;
			this.sabado = false;
			this.sabadoDesdeT1 = DateUtil.TimeMinValue;
			this.sabadoHastaT1 = DateUtil.TimeMinValue;
			this.sabadoDesdeT2 = DateUtil.TimeMinValue;
			this.sabadoHastaT2 = DateUtil.TimeMinValue;
			this.domingo = false;
			this.domingoDesdeT1 = DateUtil.TimeMinValue;
			this.domingoHastaT1 = DateUtil.TimeMinValue;
			this.domingoDesdeT2 = DateUtil.TimeMinValue;
			this.domingoHastaT2 = DateUtil.TimeMinValue;
		}
        /// <summary>
        /// Takes all 39 values positionally, in field order: the four header values, then each day
        /// from Lunes to Domingo as its bool followed by DesdeT1, HastaT1, DesdeT2 and HastaT2.
        /// Swapping two TimeSpan arguments still compiles, so callers must keep this order. Values
        /// go straight into the fields without null checks or attribute validation, and no
        /// ChangePersistenceState call is made. A null nombre is therefore stored as null, unlike
        /// the empty string the default constructor uses.
        /// </summary>
        public PlanningCalendarios(long idCalendario, string nombre, string descripcion, bool principal, bool lunes, TimeSpan lunesDesdeT1, TimeSpan lunesHastaT1, TimeSpan lunesDesdeT2, TimeSpan lunesHastaT2, bool martes, TimeSpan martesDesdeT1, TimeSpan mastesHastaT1, TimeSpan mastesDesdeT2, TimeSpan mastesHastaT2, bool miercoles, TimeSpan miercolesDesdeT1, TimeSpan miercolesHastaT1, TimeSpan miercolesDesdeT2, TimeSpan miercolesHastaT2, bool jueves, TimeSpan juevesDesdeT1, TimeSpan juevesHastaT1, TimeSpan juevesDesdeT2, TimeSpan juevesHastaT2, bool viernes, TimeSpan viernesDesdeT1, TimeSpan viernesHastaT1, TimeSpan viernesDesdeT2, TimeSpan viernesHastaT2, bool sabado, TimeSpan sabadoDesdeT1, TimeSpan sabadoHastaT1, TimeSpan sabadoDesdeT2, TimeSpan sabadoHastaT2, bool domingo, TimeSpan domingoDesdeT1, TimeSpan domingoHastaT1, TimeSpan domingoDesdeT2, TimeSpan domingoHastaT2)
		{			
			this.idCalendario = idCalendario; 
			this.nombre = nombre; 
			this.descripcion = descripcion; 
			this.principal = principal; 
			this.lunes = lunes; 
			this.lunesDesdeT1 = lunesDesdeT1; 
			this.lunesHastaT1 = lunesHastaT1; 
			this.lunesDesdeT2 = lunesDesdeT2; 
			this.lunesHastaT2 = lunesHastaT2; 
			this.martes = martes; 
			this.martesDesdeT1 = martesDesdeT1; 
			// The parameters mastesHastaT1, mastesDesdeT2 and mastesHastaT2 feed martesHastaT1,
			// martesDesdeT2 and martesHastaT2 respectively, so named arguments must use those
			// spellings.
			this.martesHastaT1 = mastesHastaT1; 
			this.martesDesdeT2 = mastesDesdeT2; 
			this.martesHastaT2 = mastesHastaT2; 
			this.miercoles = miercoles; 
			this.miercolesDesdeT1 = miercolesDesdeT1; 
			this.miercolesHastaT1 = miercolesHastaT1; 
			this.miercolesDesdeT2 = miercolesDesdeT2; 
			this.miercolesHastaT2 = miercolesHastaT2; 
			this.jueves = jueves; 
			this.juevesDesdeT1 = juevesDesdeT1; 
			this.juevesHastaT1 = juevesHastaT1; 
			this.juevesDesdeT2 = juevesDesdeT2; 
			this.juevesHastaT2 = juevesHastaT2; 
			this.viernes = viernes; 
			this.viernesDesdeT1 = viernesDesdeT1; 
			this.viernesHastaT1 = viernesHastaT1; 
			this.viernesDesdeT2 = viernesDesdeT2; 
			this.viernesHastaT2 = viernesHastaT2; 
			this.sabado = sabado; 
			this.sabadoDesdeT1 = sabadoDesdeT1; 
			this.sabadoHastaT1 = sabadoHastaT1; 
			this.sabadoDesdeT2 = sabadoDesdeT2; 
			this.sabadoHastaT2 = sabadoHastaT2; 
			this.domingo = domingo; 
			this.domingoDesdeT1 = domingoDesdeT1; 
			this.domingoHastaT1 = domingoHastaT1; 
			this.domingoDesdeT2 = domingoDesdeT2; 
			this.domingoHastaT2 = domingoHastaT2; 
		}
        #endregion

        #region Atributos.
        /// <summary>
        /// Backing store for the properties. The 35 day fields repeat one pattern per day: a bool
        /// followed by DesdeT1, HastaT1, DesdeT2 and HastaT2. The constructors, the properties and
        /// Copy all walk them in this same order, which keeps a side-by-side check simple when a
        /// field is added.
        /// </summary>
        private long idCalendario;
        private string nombre;
        private string descripcion;
        private bool principal;
        private bool lunes;
        private TimeSpan lunesDesdeT1;
        private TimeSpan lunesHastaT1;
        private TimeSpan lunesDesdeT2;
        private TimeSpan lunesHastaT2;
        private bool martes;
        private TimeSpan martesDesdeT1;
        private TimeSpan martesHastaT1;
        private TimeSpan martesDesdeT2;
        private TimeSpan martesHastaT2;
        private bool miercoles;
        private TimeSpan miercolesDesdeT1;
        private TimeSpan miercolesHastaT1;
        private TimeSpan miercolesDesdeT2;
        private TimeSpan miercolesHastaT2;
        private bool jueves;
        private TimeSpan juevesDesdeT1;
        private TimeSpan juevesHastaT1;
        private TimeSpan juevesDesdeT2;
        private TimeSpan juevesHastaT2;
        private bool viernes;
        private TimeSpan viernesDesdeT1;
        private TimeSpan viernesHastaT1;
        private TimeSpan viernesDesdeT2;
        private TimeSpan viernesHastaT2;
        private bool sabado;
        private TimeSpan sabadoDesdeT1;
        private TimeSpan sabadoHastaT1;
        private TimeSpan sabadoDesdeT2;
        private TimeSpan sabadoHastaT2;
        private bool domingo;
        private TimeSpan domingoDesdeT1;
        private TimeSpan domingoHastaT1;
        private TimeSpan domingoDesdeT2;
        private TimeSpan domingoHastaT2;
        #endregion

        #region Propiedades.
         /// <summary>
         /// The attributes declare a required rule and a maximum length of 10 with their messages;
         /// they take effect only where some validator reads them, since the setter itself accepts
         /// any long. This is the only setter that raises IsKeyChanged, and nothing in this class
         /// clears it again. Example: a default object given IdCalendario = 12 gets IsKeyChanged
         /// true and a Modified call for "IdCalendario", and a second assignment of 12 changes
         /// nothing.
         /// </summary>
         [DataMember]
         [EvilAttributes.ValidateRequired("Campo obligatorio.")]
         [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
         public long IdCalendario
         {
             get { return idCalendario; }
             set
             {
                 // Equal values fall through without effect, so a repeated assignment, such as
                 // Copy from a source with the same id, neither sets IsKeyChanged nor marks the
                 // object Modified.
                 if (idCalendario != value)
                 {
                     idCalendario = value;
                     IsKeyChanged = true;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "IdCalendario");
                 }
             }
         }
         
         /// <summary>
         /// The 100-character limit is only declared here. A longer string is still stored and
         /// marked Modified by the setter until some validator checks the attribute.
         /// </summary>
         [EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
         [DataMember]
         public string Nombre
         {
             get { return nombre; }
             set
             {
                 // String != compares contents, not references, so assigning an equal string built
                 // elsewhere is a no-op. Assigning null over the default empty string counts as a
                 // change and is stored.
                 if (nombre != value)
                 {
                     nombre = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                 }
             }
         }
         
         /// <summary>
         /// Follows the Nombre pattern with a declared 1000-character limit. The value is stored
         /// exactly as given, with no trimming and no replacement of null.
         /// </summary>
         [EvilAttributes.ValidateMaxLength(1000, "El largo no puede superar 1000 caracteres.")]
         [DataMember]
         public string Descripcion
         {
             get { return descripcion; }
             set
             {
                 if (descripcion != value)
                 {
                     descripcion = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                 }
             }
         }
         
         /// <summary>
         /// A plain flag on this single object. The setter looks at no other calendar, so whether
         /// more than one calendar carries Principal true is not decided here.
         /// </summary>
         [DataMember]
         public bool Principal
         {
             get { return principal; }
             set
             {
                 if (principal != value)
                 {
                     principal = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Principal");
                 }
             }
         }
         
         /// <summary>
         /// Each day is a bool followed by four TimeSpan properties, and the setters never check
         /// them against each other. A day can be false while its slots hold times, HastaT1 can be
         /// earlier than DesdeT1, and negative TimeSpans are accepted. Example: on a default object
         /// Lunes = false does nothing, while Lunes = true stores the flag and reports "Lunes" as
         /// Modified.
         /// </summary>
         [DataMember]
         public bool Lunes
         {
             get { return lunes; }
             set
             {
                 if (lunes != value)
                 {
                     lunes = value;
                     // The string passed to ChangePersistenceState is the property's own name
                     // written as a literal, so renaming the property means changing this literal
                     // too.
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Lunes");
                 }
             }
         }
         
         /// <summary>
         /// TimeSpan equality compares ticks, so TimeSpan.FromHours(8) and new TimeSpan(8, 0, 0)
         /// are the same value. Writing the second after the first is ignored and reports no
         /// change.
         /// </summary>
         [DataMember]
         public TimeSpan LunesDesdeT1
         {
             get { return lunesDesdeT1; }
             set
             {
                 if (lunesDesdeT1 != value)
                 {
                     lunesDesdeT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "LunesDesdeT1");
                 }
             }
         }
         
         /// <summary>
         /// Stored independently of LunesDesdeT1; setting one end of the pair never adjusts or
         /// checks the other.
         /// </summary>
         [DataMember]
         public TimeSpan LunesHastaT1
         {
             get { return lunesHastaT1; }
             set
             {
                 if (lunesHastaT1 != value)
                 {
                     lunesHastaT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "LunesHastaT1");
                 }
             }
         }
         
         /// <summary>
         /// The T2 pair is kept apart from the T1 pair. No setter checks that DesdeT2 comes after
         /// HastaT1 or that the two pairs do not overlap.
         /// </summary>
         [DataMember]
         public TimeSpan LunesDesdeT2
         {
             get { return lunesDesdeT2; }
             set
             {
                 if (lunesDesdeT2 != value)
                 {
                     lunesDesdeT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "LunesDesdeT2");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan LunesHastaT2
         {
             get { return lunesHastaT2; }
             set
             {
                 if (lunesHastaT2 != value)
                 {
                     lunesHastaT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "LunesHastaT2");
                 }
             }
         }
         
         /// <summary>
         /// The Martes group repeats the Lunes pattern exactly: a guard on equality, a store, then
         /// a Modified call naming the property.
         /// </summary>
         [DataMember]
         public bool Martes
         {
             get { return martes; }
             set
             {
                 if (martes != value)
                 {
                     martes = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Martes");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan MartesDesdeT1
         {
             get { return martesDesdeT1; }
             set
             {
                 if (martesDesdeT1 != value)
                 {
                     martesDesdeT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "MartesDesdeT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan MartesHastaT1
         {
             get { return martesHastaT1; }
             set
             {
                 if (martesHastaT1 != value)
                 {
                     martesHastaT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "MartesHastaT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan MartesDesdeT2
         {
             get { return martesDesdeT2; }
             set
             {
                 if (martesDesdeT2 != value)
                 {
                     martesDesdeT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "MartesDesdeT2");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan MartesHastaT2
         {
             get { return martesHastaT2; }
             set
             {
                 if (martesHastaT2 != value)
                 {
                     martesHastaT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "MartesHastaT2");
                 }
             }
         }
         
         /// <summary>
         /// The Miercoles group follows the same pattern. Its flag and slots are independent of
         /// every other day's.
         /// </summary>
         [DataMember]
         public bool Miercoles
         {
             get { return miercoles; }
             set
             {
                 if (miercoles != value)
                 {
                     miercoles = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Miercoles");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan MiercolesDesdeT1
         {
             get { return miercolesDesdeT1; }
             set
             {
                 if (miercolesDesdeT1 != value)
                 {
                     miercolesDesdeT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "MiercolesDesdeT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan MiercolesHastaT1
         {
             get { return miercolesHastaT1; }
             set
             {
                 if (miercolesHastaT1 != value)
                 {
                     miercolesHastaT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "MiercolesHastaT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan MiercolesDesdeT2
         {
             get { return miercolesDesdeT2; }
             set
             {
                 if (miercolesDesdeT2 != value)
                 {
                     miercolesDesdeT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "MiercolesDesdeT2");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan MiercolesHastaT2
         {
             get { return miercolesHastaT2; }
             set
             {
                 if (miercolesHastaT2 != value)
                 {
                     miercolesHastaT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "MiercolesHastaT2");
                 }
             }
         }
         
         /// <summary>
         /// The Jueves group follows the same pattern. A change to any one of its five properties
         /// is reported under that property's own name only.
         /// </summary>
         [DataMember]
         public bool Jueves
         {
             get { return jueves; }
             set
             {
                 if (jueves != value)
                 {
                     jueves = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Jueves");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan JuevesDesdeT1
         {
             get { return juevesDesdeT1; }
             set
             {
                 if (juevesDesdeT1 != value)
                 {
                     juevesDesdeT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "JuevesDesdeT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan JuevesHastaT1
         {
             get { return juevesHastaT1; }
             set
             {
                 if (juevesHastaT1 != value)
                 {
                     juevesHastaT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "JuevesHastaT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan JuevesDesdeT2
         {
             get { return juevesDesdeT2; }
             set
             {
                 if (juevesDesdeT2 != value)
                 {
                     juevesDesdeT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "JuevesDesdeT2");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan JuevesHastaT2
         {
             get { return juevesHastaT2; }
             set
             {
                 if (juevesHastaT2 != value)
                 {
                     juevesHastaT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "JuevesHastaT2");
                 }
             }
         }
         
         /// <summary>
         /// The Viernes group follows the same pattern. Its defaults are false and
         /// DateUtil.TimeMinValue, set by the parameterless constructor.
         /// </summary>
         [DataMember]
         public bool Viernes
         {
             get { return viernes; }
             set
             {
                 if (viernes != value)
                 {
                     viernes = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Viernes");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan ViernesDesdeT1
         {
             get { return viernesDesdeT1; }
             set
             {
                 if (viernesDesdeT1 != value)
                 {
                     viernesDesdeT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "ViernesDesdeT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan ViernesHastaT1
         {
             get { return viernesHastaT1; }
             set
             {
                 if (viernesHastaT1 != value)
                 {
                     viernesHastaT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "ViernesHastaT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan ViernesDesdeT2
         {
             get { return viernesDesdeT2; }
             set
             {
                 if (viernesDesdeT2 != value)
                 {
                     viernesDesdeT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "ViernesDesdeT2");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan ViernesHastaT2
         {
             get { return viernesHastaT2; }
             set
             {
                 if (viernesHastaT2 != value)
                 {
                     viernesHastaT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "ViernesHastaT2");
                 }
             }
         }
         
         /// <summary>
         /// The Sabado group follows the same pattern. Nothing here treats weekend days differently
         /// from the others.
         /// </summary>
         [DataMember]
         public bool Sabado
         {
             get { return sabado; }
             set
             {
                 if (sabado != value)
                 {
                     sabado = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Sabado");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan SabadoDesdeT1
         {
             get { return sabadoDesdeT1; }
             set
             {
                 if (sabadoDesdeT1 != value)
                 {
                     sabadoDesdeT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "SabadoDesdeT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan SabadoHastaT1
         {
             get { return sabadoHastaT1; }
             set
             {
                 if (sabadoHastaT1 != value)
                 {
                     sabadoHastaT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "SabadoHastaT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan SabadoDesdeT2
         {
             get { return sabadoDesdeT2; }
             set
             {
                 if (sabadoDesdeT2 != value)
                 {
                     sabadoDesdeT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "SabadoDesdeT2");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan SabadoHastaT2
         {
             get { return sabadoHastaT2; }
             set
             {
                 if (sabadoHastaT2 != value)
                 {
                     sabadoHastaT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "SabadoHastaT2");
                 }
             }
         }
         
         /// <summary>
         /// The Domingo group is the last of the seven and closes the field order that Copy and the
         /// 39-argument constructor also follow.
         /// </summary>
         [DataMember]
         public bool Domingo
         {
             get { return domingo; }
             set
             {
                 if (domingo != value)
                 {
                     domingo = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "Domingo");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan DomingoDesdeT1
         {
             get { return domingoDesdeT1; }
             set
             {
                 if (domingoDesdeT1 != value)
                 {
                     domingoDesdeT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "DomingoDesdeT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan DomingoHastaT1
         {
             get { return domingoHastaT1; }
             set
             {
                 if (domingoHastaT1 != value)
                 {
                     domingoHastaT1 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "DomingoHastaT1");
                 }
             }
         }
         
         [DataMember]
         public TimeSpan DomingoDesdeT2
         {
             get { return domingoDesdeT2; }
             set
             {
                 if (domingoDesdeT2 != value)
                 {
                     domingoDesdeT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "DomingoDesdeT2");
                 }
             }
         }
         
         /// <summary>
         /// Last of the 35 day slots. Any new property added after it should also be added to both
         /// constructors and to Copy, which each list the members explicitly.
         /// </summary>
         [DataMember]
         public TimeSpan DomingoHastaT2
         {
             get { return domingoHastaT2; }
             set
             {
                 if (domingoHastaT2 != value)
                 {
                     domingoHastaT2 = value;
                     ChangePersistenceState(PersistenceStateEnum.Modified, "DomingoHastaT2");
                 }
             }
         }
        #endregion

        #region Metodos.
		/// <summary>
		/// Equality rests on idCalendario alone. Two freshly built calendars, both with id 0,
		/// compare equal even when Nombre and every day slot differ. Null, and any object that is
		/// not a PlanningCalendarios, gives false, while an instance of a subclass passes the is
		/// test.
		/// </summary>
		public override bool Equals(object obj)
	    {
			if(obj is PlanningCalendarios)
			{
			    return this.idCalendario.Equals(((PlanningCalendarios)obj).IdCalendario);
			}
			return false;
	    }

	    /// <summary>
	    /// The hash comes from the string form of idCalendario, so equal ids give equal strings
	    /// such as "42" and therefore the same hash. Changing IdCalendario while the object sits in
	    /// a hash set or serves as a dictionary key changes its hash there.
	    /// </summary>
	    public override int GetHashCode()
	    {
			return this.idCalendario.ToString().GetHashCode();
	    }

        /// <summary>
        /// Delegates to the base GetClone and casts the result back to this type. Because it is
        /// private, only code inside this class can call it.
        /// </summary>
        private PlanningCalendarios Clone()
	    {
	         return (PlanningCalendarios)this.GetClone();
	    }
	    #endregion
        
        #region BusinessObject Members

        /// <summary>
        /// Copia un objeto de negocio.
        /// </summary>
        /// <param name="objBO">Objeto a copiar.</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is a different BusinessObject type,
            // and a null objBO fails on the first property read.
            PlanningCalendarios plancalendariosCopy = (PlanningCalendarios)objBO;
            // Copying runs through the setters, so each value that differs from the source calls
            // ChangePersistenceState and a different id also sets IsKeyChanged. Because the key is
            // copied too, the object is Equal to the source afterwards. Example: copying a
            // calendar that differs only in Lunes reports just "Lunes" as Modified.
            this.IdCalendario = plancalendariosCopy.IdCalendario;
            this.Nombre = plancalendariosCopy.Nombre;
            this.Descripcion = plancalendariosCopy.Descripcion;
            this.Principal = plancalendariosCopy.Principal;
            this.Lunes = plancalendariosCopy.Lunes;
            this.LunesDesdeT1 = plancalendariosCopy.LunesDesdeT1;
            this.LunesHastaT1 = plancalendariosCopy.LunesHastaT1;
            this.LunesDesdeT2 = plancalendariosCopy.LunesDesdeT2;
            this.LunesHastaT2 = plancalendariosCopy.LunesHastaT2;
            this.Martes = plancalendariosCopy.Martes;
            this.MartesDesdeT1 = plancalendariosCopy.MartesDesdeT1;
            this.MartesHastaT1 = plancalendariosCopy.MartesHastaT1;
            this.MartesDesdeT2 = plancalendariosCopy.MartesDesdeT2;
            this.MartesHastaT2 = plancalendariosCopy.MartesHastaT2;
            this.Miercoles = plancalendariosCopy.Miercoles;
            this.MiercolesDesdeT1 = plancalendariosCopy.MiercolesDesdeT1;
            this.MiercolesHastaT1 = plancalendariosCopy.MiercolesHastaT1;
            this.MiercolesDesdeT2 = plancalendariosCopy.MiercolesDesdeT2;
            this.MiercolesHastaT2 = plancalendariosCopy.MiercolesHastaT2;
            this.Jueves = plancalendariosCopy.Jueves;
            this.JuevesDesdeT1 = plancalendariosCopy.JuevesDesdeT1;
            this.JuevesHastaT1 = plancalendariosCopy.JuevesHastaT1;
            this.JuevesDesdeT2 = plancalendariosCopy.JuevesDesdeT2;
            this.JuevesHastaT2 = plancalendariosCopy.JuevesHastaT2;
            this.Viernes = plancalendariosCopy.Viernes;
            this.ViernesDesdeT1 = plancalendariosCopy.ViernesDesdeT1;
            this.ViernesHastaT1 = plancalendariosCopy.ViernesHastaT1;
            this.ViernesDesdeT2 = plancalendariosCopy.ViernesDesdeT2;
            this.ViernesHastaT2 = plancalendariosCopy.ViernesHastaT2;
            this.Sabado = plancalendariosCopy.Sabado;
            this.SabadoDesdeT1 = plancalendariosCopy.SabadoDesdeT1;
            this.SabadoHastaT1 = plancalendariosCopy.SabadoHastaT1;
            this.SabadoDesdeT2 = plancalendariosCopy.SabadoDesdeT2;
            this.SabadoHastaT2 = plancalendariosCopy.SabadoHastaT2;
            this.Domingo = plancalendariosCopy.Domingo;
            this.DomingoDesdeT1 = plancalendariosCopy.DomingoDesdeT1;
            this.DomingoHastaT1 = plancalendariosCopy.DomingoHastaT1;
            this.DomingoDesdeT2 = plancalendariosCopy.DomingoDesdeT2;
            this.DomingoHastaT2 = plancalendariosCopy.DomingoHastaT2;
        }

        #endregion       
    }
}
