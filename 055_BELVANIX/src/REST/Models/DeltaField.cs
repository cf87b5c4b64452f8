using BELVANIX.Xml;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BELVANIX.REST.Models
{
    /// <summary>
    /// Supports performing an action when a property is changed.
    /// </summary>
    /// <typeparam name="T">Type of underlying field being delta-tracked.</typeparam>
    [Description("A field of a record that has been provided and/or changed. Contains both previous and current values of both common and interface specific coded values.")]
    [System.Diagnostics.DebuggerDisplay("Value = {Value}, CommonValue = {CommonValue}, PreviousValue = {PreviousValue}, PreviousCommonValue = {PreviousCommonValue}")]
    public class DeltaField<T> : IDeltaField
    {
        #region Operators

        /// <summary>
        /// Allows callers to treat an instance of <see cref="DeltaField{T}"/> polymorphically as its type <typeparamref name="T"></typeparamref>.
        /// </summary>
        /// <param name="field">Instance of <see cref="DeltaField{T}"/> to convert to its <typeparamref name="T"></typeparamref> value.</param>
        public static implicit operator T(DeltaField<T> field)
        {
            // A null field converts to default(T), so a missing field reads as null for reference
            // or nullable T and as zero or false for other value types.
            return field != null ? field.Value : default(T);
        }

        /// <summary>
        /// Allows callers to treat the desired value of a <see cref="DeltaField{T}"/> polymorphically. 
        /// </summary>
        /// <param name="value">Value to place into the <see cref="DeltaField{T}.Value"/> property.</param>
        public static implicit operator DeltaField<T>(T value)
        {
            // Because the Value setter marks the field posted, a non-null value gives a posted
            // field and a null value gives an empty, unposted one.
            var field = new DeltaField<T>();
            // We can't tell with a generic type DeltaField<T>(T) if the caller intended to set the value to null or not. If they pass null,
            // do not set the value. 
            if (value != null)
            {
                field.Value = value;
            }

            return field;
        }

        #endregion

        #region Private/internals

        // To conserve memory, we only track changes after they happen. I'd like to name these with leading underscores, however the xml serializer
        // will try to serialize them anyway, which is a problem.
        [JsonIgnore]
        private T m_value;
        [JsonIgnore]
        private T m_commonValue;
        [JsonIgnore]
        private bool m_isDeleted;

        #endregion

        #region Methods

        /// <summary>
        /// A null source resets every member, leaving this field empty; otherwise all six members
        /// are taken from the source.
        /// </summary>
        public virtual void CopyFrom(DeltaField<T> other)
        {
            if (other == null)
            {
                Value = default(T);
                PreviousValue = default(T);
                CommonValue = default(T);
                PreviousCommonValue = default(T);
                IsDeleted = false;
                // For a non-nullable value type T, default(T) is not null, so the setters above
                // mark the field posted; this reset must stay last.
                IsPosted = false;

            }
            else
            {
                Value = other.Value;
                PreviousValue = other.PreviousValue;
                CommonValue = other.CommonValue;
                PreviousCommonValue = other.PreviousCommonValue;
                IsDeleted = other.IsDeleted;
                // Assigned after the Value, CommonValue and IsDeleted setters, which can force
                // IsPosted to true, so the copied flag is the one that sticks.
                IsPosted = other.IsPosted;
            }
        }


        /// <summary>
        /// A field whose Value or CommonValue was set to anything non-null is never empty, since
        /// those setters mark it posted.
        /// </summary>
        [JsonIgnore]
        public virtual bool IsEmpty
        {
            get
            {
                return
                    EqualityComparer<T>.Default.Equals(Value, default(T))
                        && EqualityComparer<T>.Default.Equals(CommonValue, default(T))
                        && EqualityComparer<T>.Default.Equals(PreviousValue, default(T))
                        && EqualityComparer<T>.Default.Equals(PreviousCommonValue, default(T))
                        && IsPosted == false
                        && IsDeleted == false;
            }
        }

        /// <summary>
        /// Gets a new instance of <see cref="DeltaField{T}"/> where the underlying value of T is untouched.
        /// </summary>
        public static DeltaField<T> Empty
        {
            // Each read builds a fresh instance, so callers can change the result without
            // affecting anyone else.
            get { return new DeltaField<T>(); }
        }

        /// <summary>
        /// A null argument yields an empty field rather than null.
        /// </summary>
        public static DeltaField<T> Copy(DeltaField<T> copyFrom)
        {
            var deltaField = new DeltaField<T>();
            deltaField.CopyFrom(copyFrom);
            return deltaField;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Value to which this field has been changed
        /// </summary>
        [XPath(".", DefaultBehavior.Ignore)]
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        [Description("The value to which this field has been changed, in the interface's perspective")]
        public virtual T Value
        {
            get { return m_value; }
            set
            {
                // Setting null does not clear IsPosted; once posted, a field stays posted until
                // CopyFrom resets it. For a non-nullable value type T every assignment, including
                // default(T), marks it posted.
                m_value = value;
                if (m_value != null)
                {
                    IsPosted = true;
                }
            }
        }

        /// <summary>
        /// Value previously held by this field
        /// </summary>
        [JsonProperty("previousValue", NullValueHandling = NullValueHandling.Ignore)]
        [Description("The value previously held by this field, in the interface's perspective")]
        public virtual T PreviousValue { get; set; }

        /// <summary>
        /// If this field is for a coded attribute and the interface is treating that coded attribute as a code or number this 
        /// value will be the value used by the common model to distinguish the actual type of value it is. If this field
        /// is not a coded attribute it will be the same as <see cref="Value"/>
        /// </summary>
        [JsonProperty("commonValue", NullValueHandling = NullValueHandling.Ignore)]
        [Description("The common coded value to which this field has been changed")]
        public virtual T CommonValue
        {
            get { return m_commonValue; }
            set
            {
                m_commonValue = value;
                if (m_commonValue != null)
                {
                    IsPosted = true;
                }
            }
        }

        /// <summary>
        /// If this field is for a coded attribute and the interface is treating that coded attribute as a code or number 
        /// this value will be the value used by the common model to distinguish the actual type of value it held before
        /// being changed. If this field is not a coded attribute it will be the same as <see cref="PreviousValue"/>
        /// </summary>
        [JsonProperty("previousCommonValue", NullValueHandling = NullValueHandling.Ignore)]
        [Description("The common coded value which this field held before being changed")]
        public virtual T PreviousCommonValue { get; set; }

        /// <summary>
        /// False is left out when writing, and a missing isDeleted reads as false. Setting false
        /// never clears IsPosted.
        /// </summary>
        [JsonProperty("isDeleted", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public virtual bool IsDeleted
        {
            get { return m_isDeleted; }
            set
            {
                m_isDeleted = value;
                if (m_isDeleted)
                {
                    IsPosted = true;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating if this field has been posted to. In other words, the subject this data represents
        /// has made an attempt to set its value. The act of posting a value to a field does not make a change necessary
        /// as that would require the value set to the field to be different than the current value of the field.
        /// </summary>
        [JsonIgnore]
        public virtual bool IsPosted { get; internal set; }

        /// <summary>
        /// Gets if this field has been changed.
        /// </summary>
        [JsonIgnore]
        public virtual bool IsChanged
        {
            get
            {
                // Both values must be non-null: null to "a" is new, not changed, and "a" to null
                // is neither. Value's own Equals decides, so for strings "a" to "A" counts as
                // changed.
                return Value != null && PreviousValue != null && !Value.Equals(PreviousValue);
            }
        }

        /// <summary>
        /// Gets a value indicating if this field contains wasn't previously filled and now is.
        /// </summary>
        [JsonIgnore]
        public virtual bool IsNew
        {
            // For a non-nullable value type T the previous values are never null, so this is
            // always false.
            get
            {
                // If nothing was previously present but now something is...
                return
                    this.PreviousValue == null
                    && this.PreviousCommonValue == null
                    && (this.Value != null || this.CommonValue != null);
            }
        }

        /// <summary>
        /// Gets if this field's <see cref="CommonValue"/> is changed.
        /// </summary>
        [JsonIgnore]
        public virtual bool IsCommonChanged
        {
            get
            {
                // Unlike IsChanged, a move to or from null counts here: previous null and current
                // "X" gives true.
                if (this.CommonValue == null && this.PreviousCommonValue == null)
                {
                    return false;
                }

                if (this.CommonValue != null && this.PreviousCommonValue != null)
                {
                    // Compare the CommonValues
                    return !CommonValue.Equals(PreviousCommonValue);
                }
                // If one of the values isn't null and one of them is, then if has changed.
                return true;
            }
        }

        #endregion

        #region Equality

        public override bool Equals(object obj)
        {
            var field = obj as DeltaField<T>;
            if (field != null)
            {
                // Each pair treats two nulls as equal; the non-short-circuit & evaluates all four
                // comparisons.
                var equals = ((Value == null && field.Value == null) || (Value != null && Value.Equals(field.Value)))
                    & ((PreviousValue == null && field.PreviousValue == null) || (PreviousValue != null && PreviousValue.Equals(field.PreviousValue)))
                    & ((CommonValue == null && field.CommonValue == null) || (CommonValue != null && CommonValue.Equals(field.CommonValue)))
                    & ((PreviousCommonValue == null && field.PreviousCommonValue == null) || (PreviousCommonValue != null && PreviousCommonValue.Equals(field.PreviousCommonValue)));

                if (equals && IsPosted.Equals(field.IsPosted) && IsDeleted.Equals(field.IsDeleted))
                {
                    return true;
                }
            }

            // Falls back to reference equality, which is false for two distinct instances.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Combines exactly the members Equals compares, so equal fields produce equal hash
            // codes.
            return
                (Value != null ? Value.GetHashCode() : 0) ^
                (PreviousValue != null ? PreviousValue.GetHashCode() : 0) ^
                (CommonValue != null ? CommonValue.GetHashCode() : 0) ^
                (PreviousCommonValue != null ? PreviousCommonValue.GetHashCode() : 0) ^
                IsPosted.GetHashCode() ^
                IsDeleted.GetHashCode();
        }

        #endregion

        #region ICloneable

        public virtual object Clone()
        {
            // T values are assigned, not deep-copied, so a reference-type T instance is shared
            // with the clone.
            return DeltaField<T>.Copy(this);
        }

        #endregion
    }
}
