// Zalvero.Mvvm.Core: a bindable object with validation rules (IDataErrorInfo) and begin/end/cancel edit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zalvero.Mvvm.Core
{
    /// <summary>A rule on one property; it is broken while its delegate returns true.</summary>
    public class SimpleRule
    {
        private readonly Func<bool> ruleDelegate;

        public SimpleRule(string propertyName, string description, Func<bool> ruleDelegate)
        {
            PropertyName = propertyName;
            Description = description;
            this.ruleDelegate = ruleDelegate;
        }

        public string PropertyName { get; private set; }
        public string Description { get; private set; }

        public bool IsBroken()
        {
            return ruleDelegate();
        }
    }

    public abstract class EditableValidatingObject : BindableObject, IDataErrorInfo, IEditableObject
    {
        private readonly List<SimpleRule> rules = new List<SimpleRule>();

        public void AddRule(SimpleRule rule)
        {
            rules.Add(rule);
        }

        public virtual bool IsValid
        {
            get { return !rules.Any(r => r.IsBroken()); }
        }

        public string Error
        {
            get { return string.Join(Environment.NewLine, rules.Where(r => r.IsBroken()).Select(r => r.Description).ToArray()); }
        }

        public string this[string propertyName]
        {
            get { return string.Join(Environment.NewLine, rules.Where(r => r.PropertyName == propertyName && r.IsBroken()).Select(r => r.Description).ToArray()); }
        }

        public void BeginEdit() { OnBeginEdit(); }
        public void EndEdit() { OnEndEdit(); }
        public void CancelEdit() { OnCancelEdit(); }

        protected virtual void OnBeginEdit() { }
        protected virtual void OnEndEdit() { }
        protected virtual void OnCancelEdit() { }
    }
}
