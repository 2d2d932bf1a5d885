/*
 * Wraps an existing PropertyDescriptor so a property grid shows translated names and descriptions,
 * while every read, write, reset and type query goes straight to the wrapped descriptor.
 * DisplayName and Description each pick a text key from a GlobalizedPropertyAttribute on the
 * property, fall back to the property's own display name, and translate the key with
 * Regionalizar.traducirTexto. Attributes also sets the TableName of each
 * GlobalizedCategoryAttribute found to the component type's namespace plus type name before
 * returning the collection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using BrariTor;
using Zalvovex.WinForms.Util;
using GeneradorInformes.LogicaNegocio;
using VelvoRia.LogicaNegocio;

namespace Orathor.Reports.Interfaz
{
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Every member not about display text forwards to this descriptor.
        /// </summary>
        private PropertyDescriptor basePropertyDescriptor;
        /// <summary>
        /// Overwritten on every get of DisplayName or Description; neither getter reads the old
        /// value first.
        /// </summary>
        private string localizedName = "";
        private string localizedDescription = "";

        /// <summary>
        /// The base constructor receives the same descriptor, so name and attributes start from it
        /// as well.
        /// </summary>
        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor) : base(basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        public override AttributeCollection Attributes
        {
            get
            {
                AttributeCollection baseValue = basePropertyDescriptor.Attributes;
                // Changes the attribute objects held in the collection itself, so the new
                // TableName stays on them after this getter returns.
                foreach (System.Attribute myAttr in baseValue)
                {
                    // Uses is, so subclasses are updated too, unlike the exact-type checks in
                    // DisplayName and Description. For a component type
                    // Orathor.Reports.Interfaz.Foo, TableName becomes
                    // "Orathor.Reports.Interfaz.Foo".
                    if (myAttr is GlobalizedCategoryAttribute)
                    {
                        GlobalizedCategoryAttribute gca = (GlobalizedCategoryAttribute)myAttr;
                        gca.TableName = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;
                    }
                }
                return baseValue;
            }
        }

        public override bool CanResetValue(object component)
        {
            return basePropertyDescriptor.CanResetValue(component);
        }

        public override Type ComponentType
        {
            get { return basePropertyDescriptor.ComponentType; }
        }

        public override string DisplayName
        {
            get
            {
                string table = "", name = "";
                foreach (System.Attribute myAttr in basePropertyDescriptor.Attributes)
                {
                    // Exact type match, so a subclass of GlobalizedPropertyAttribute is skipped;
                    // if several match, the last one wins.
                    if (myAttr.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        name = ((GlobalizedPropertyAttribute)myAttr).Name;
                        table = ((GlobalizedPropertyAttribute)myAttr).Table;
                    }
                }
                if (table.Length == 0)
                {
                    GlobalizedObjectAttribute[] attribs =
                    (GlobalizedObjectAttribute[])basePropertyDescriptor.ComponentType.GetCustomAttributes(typeof(GlobalizedObjectAttribute), false);
                    if (attribs.Length > 0)
                    {
                        table = attribs[0].Table;
                    }
                }
                // And if specified as a property attribute, ignore
                // the object attribute.
                if (table.Length == 0)
                    table = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;
                // Without an attribute name, the key is the wrapped display name itself.
                if (name.Length == 0)
                {
                    name = basePropertyDescriptor.DisplayName;
                }
                string trad = Regionalizar.traducirTexto(name);
                // A null or empty translation falls back to the wrapped DisplayName, not to the
                // key: a property shown as "Ancho" whose attribute name "X" has no translation
                // still shows "Ancho".
                localizedName = trad != null && trad != "" ? trad : basePropertyDescriptor.DisplayName;
                return localizedName;
            }
        }

        public override string Description
        {
            get
            {
                string table = "", name = "";
                foreach (System.Attribute myAttr in basePropertyDescriptor.Attributes)
                {
                    // Same exact-type rule as DisplayName, but the key comes from the attribute's
                    // Description.
                    if (myAttr.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        name = ((GlobalizedPropertyAttribute)myAttr).Description;
                        table = ((GlobalizedPropertyAttribute)myAttr).Table;
                    }
                }
                if (table.Length == 0)
                {
                    GlobalizedObjectAttribute[] attribs =
                    (GlobalizedObjectAttribute[])basePropertyDescriptor.ComponentType.GetCustomAttributes(typeof(GlobalizedObjectAttribute), false);
                    if (attribs.Length > 0)
                    {
                        table = attribs[0].Table;
                    }
                }
                // And if specified as a property attribute, ignore
                // the object attribute.
                if (table.Length == 0)
                    table = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;
                if (name.Length == 0)
                {
                    // Default key is the display name plus "Desc", so a property shown as "Ancho"
                    // looks up "AnchoDesc".
                    name = basePropertyDescriptor.DisplayName + "Desc";
                }
                string trad = Regionalizar.traducirTexto(name);
                // Only null is replaced, by an empty description; an empty translation stays
                // empty, and the key itself is never shown.
                localizedDescription = trad != null ? trad : "";
                return localizedDescription;
            }
        }

        public override object GetValue(object component)
        {
            return basePropertyDescriptor.GetValue(component);
        }

        public override bool IsReadOnly
        {
            get { return basePropertyDescriptor.IsReadOnly; }
        }

        public override string Name
        {
            get { return basePropertyDescriptor.Name; }
        }

        public override Type PropertyType
        {
            get { return basePropertyDescriptor.PropertyType; }
        }

        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return basePropertyDescriptor.ShouldSerializeValue(component);
        }

        public override void SetValue(object component, object value)
        {
            // Writes the value through the wrapped descriptor unchanged; no conversion happens
            // here.
            basePropertyDescriptor.SetValue(component, value);
        }
    }
}
