namespace Melvato.Client.Lib.Attributes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    /// <summary>
    /// A string may be left out (null), but when given it must hold more than white space.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public class NotEmptyStringAttribute : ValidationAttribute
    {
        public override bool IsValid(object value) => !(value is string text) || !string.IsNullOrWhiteSpace(text);

        public override string FormatErrorMessage(string name) => $"The {name} field must be null or not empty.";
    }

    /// <summary>
    /// Required, and for a value type not its default (e.g. Guid.Empty, 0).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public class RequiredAndNotDefaultAttribute : RequiredAttribute
    {
        public override bool IsValid(object value)
        {
            if (!base.IsValid(value)) return false;
            var type = value.GetType();
            return !type.IsValueType || !value.Equals(Activator.CreateInstance(type));
        }
    }

    /// <summary>
    /// Validates the nested object too (DataAnnotations does not descend on its own); a null value passes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ForceValidateAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null) return ValidationResult.Success;
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(value, new ValidationContext(value, null, null), results, true);
            return results.Count == 0
                ? ValidationResult.Success
                : new ValidationResult($"{validationContext.DisplayName}: {string.Join(" ", results.Select(r => r.ErrorMessage))}",
                    new[] { validationContext.MemberName });
        }
    }
}
