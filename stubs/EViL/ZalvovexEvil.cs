// Stand-in for the Zalvovex build of the EViL validator (Zalvovex.Evil, Zalvovex.EvilAttributes):
// runs every EvilAttributes rule on the public properties of an object and lists what fails.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using EvilAttributes;

namespace Zalvovex.EvilAttributes
{
    /// <summary>One broken rule: the property and the rule's message.</summary>
    [Serializable]
    [DataContract(Namespace = "Core")]
    public class ZalvovexValidationError
    {
        public ZalvovexValidationError() { }

        public ZalvovexValidationError(string propertyName, string errorMessage)
        {
            PropertyName = propertyName;
            ErrorMessage = errorMessage;
        }

        [DataMember]
        public string PropertyName { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        public override string ToString()
        {
            return PropertyName + ": " + ErrorMessage;
        }
    }
}

namespace Zalvovex.Evil
{
    using Zalvovex.EvilAttributes;

    /// <summary>Validates one object through the rules on its properties.</summary>
    public class ZalvovexEvilValidator
    {
        private readonly object target;

        public ZalvovexEvilValidator(object target)
        {
            this.target = target;
        }

        /// <summary>Errors of the last IsValid call.</summary>
        public List<ZalvovexValidationError> ValidationErrors { get; private set; }

        public bool IsValid()
        {
            ValidationErrors = new List<ZalvovexValidationError>();
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0)
                    continue;
                object[] rules = property.GetCustomAttributes(typeof(ValidationAttribute), true);
                if (rules.Length == 0)
                    continue;
                object value = property.GetValue(target, null);
                foreach (ValidationAttribute rule in rules)
                {
                    if (!rule.IsValid(value, target))
                        ValidationErrors.Add(new ZalvovexValidationError(property.Name, rule.Message));
                }
            }
            return ValidationErrors.Count == 0;
        }
    }
}
