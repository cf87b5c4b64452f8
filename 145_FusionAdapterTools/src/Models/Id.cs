/*
 * Holds an identifier known in two systems, a CAD-side id and a Fusion-side id, and compares them
 * in two ways. Equals, ==, != and GetHashCode need both strings to be identical, while IsMatch is
 * a looser test that accepts one side being empty.
 */
using System;

namespace FusionAdapterTools.Models
{
    public class Id : IEquatable<Id>
    {
        public string CadId { get; set; }
        public string FusionId { get; set; }

        public Id() { }

        public Id(Id other) : this()
        {
            if (other == null) return;
            CadId = other.CadId;
            FusionId = other.FusionId;
        }

        /// <summary>
        /// True only if at least one pair is filled on both sides and equal, and no filled pair
        /// disagrees. {"A", null} against {"A", "X"} matches; {"A", "X"} against {"A", "Y"} does
        /// not; two ids with no field filled on both sides never match.
        /// </summary>
        public bool IsMatch(Id other)
        {
            if (other == null)
                return false;

            var result = false;
            // Set when a pair is filled on both sides but differs; such a conflict vetoes the
            // match even if the other pair agrees.
            var contraSurprise = false;

            if (!string.IsNullOrEmpty(CadId) && !string.IsNullOrEmpty(other.CadId))
            {
                if (CadId == other.CadId)
                    result = true;
                else
                    contraSurprise = true;
            }

            if (!string.IsNullOrEmpty(FusionId) && !string.IsNullOrEmpty(other.FusionId))
            {
                if (FusionId == other.FusionId)
                    result = true;
                else
                    contraSurprise = true;
            }

            return result && !contraSurprise;

        }


        #region IEquatable Requirements

        public bool Equals(Id other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Unlike IsMatch, this tells null from an empty string, so {null, "X"} and {"", "X"}
            // are unequal here.
            return string.Equals(CadId, other.CadId) && string.Equals(FusionId, other.FusionId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((Id)obj);
        }

        public static bool operator ==(Id lhs, Id rhs)
        {
            // A null left side equals only a null right side; otherwise Equals handles a null
            // right side.
            if (ReferenceEquals(lhs, null))
                return ReferenceEquals(rhs, null);

            return lhs.Equals(rhs);
        }

        public static bool operator !=(Id lhs, Id rhs)
        {
            return !(lhs == rhs);
        }

        public override int GetHashCode()
        {
            // Null fields add 0, matching Equals treating two nulls as equal; unchecked lets the
            // product wrap on overflow instead of throwing.
            unchecked { return ((CadId != null ? CadId.GetHashCode() : 0) * 397) ^ (FusionId != null ? FusionId.GetHashCode() : 0); }
        }
        #endregion
    }
}
