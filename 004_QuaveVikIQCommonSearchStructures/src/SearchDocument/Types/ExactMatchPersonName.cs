/*
 * Holds a person's first, middle and last names and, when serialized with Json.NET, also writes
 * three derived name strings computed from them at that moment. The three getter-only properties
 * call virtual methods, so ExactMatchPersonNameWithSuffix changes what those JSON fields contain
 * by overriding the methods alone. Each builder skips null or empty parts and puts one space only
 * between parts that were written. No name parts at all gives an empty string.
 */
using System.Text;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class ExactMatchPersonName
    {
        [JsonProperty("firstname")]
        public string FirstName { get; set; }

        [JsonProperty("middlename")]
        public string MiddleName { get; set; }

        [JsonProperty("lastname")]
        public string LastName { get; set; }

        /// <summary>
        /// Computed on every read and never stored, so the serialized value always matches the
        /// current name parts; the same holds for the two properties below.
        /// </summary>
        [JsonProperty("exactmatchnameone")]
        public string NameFull => GetExactMatchNameFull();

        [JsonProperty("exactmatchnametwo")]
        public string NameFirstLast => GetExactMatchNameFirstLast();

        [JsonProperty("exactmatchnamethree")]
        public string NameLastFirstMiddle => GetExactMatchNameLastFirstMiddle();

        /// <summary>
        /// First, middle, last. With FirstName "Ann", MiddleName null and LastName "Lee", the
        /// middle step is skipped and the last step adds one space, giving "Ann Lee".
        /// </summary>
        public virtual string GetExactMatchNameFull()
        {
            StringBuilder ExactMatch = new StringBuilder();
            if (!string.IsNullOrEmpty(FirstName))
            {
                // No separator check here: the builder is always empty at this point, so the first
                // part is written directly.
                ExactMatch.Append(FirstName);
            }
            if (!string.IsNullOrEmpty(MiddleName))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(MiddleName);
            }
            if (!string.IsNullOrEmpty(LastName))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(LastName);
            }
            return ExactMatch.ToString();
        }
        /// <summary>
        /// Leaves out the middle name entirely, so "Ann B Lee" and "Ann Lee" both give "Ann Lee"
        /// here.
        /// </summary>
        public virtual string GetExactMatchNameFirstLast()
        {
            StringBuilder ExactMatch = new StringBuilder();
            if (!string.IsNullOrEmpty(FirstName))
            {
                ExactMatch.Append(FirstName);
            }
            if (!string.IsNullOrEmpty(LastName))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(LastName);
            }
            return ExactMatch.ToString();
        }
        /// <summary>
        /// Surname-first order. With LastName "Lee", FirstName "Ann" and MiddleName "B" it gives
        /// "Lee Ann B". With no last name it starts with the first name and has no leading space.
        /// </summary>
        public virtual string GetExactMatchNameLastFirstMiddle()
        {
            StringBuilder ExactMatch = new StringBuilder();
            if (!string.IsNullOrEmpty(LastName))
            {
                ExactMatch.Append(LastName);
            }
            if (!string.IsNullOrEmpty(FirstName))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(FirstName);
            }
            if (!string.IsNullOrEmpty(MiddleName))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(MiddleName);
            }
            return ExactMatch.ToString();
        }
    }

    /// <summary>
    /// Adds a name suffix that each of the three derived strings includes. Because the base
    /// properties call these overrides, the inherited JSON fields pick up the suffix with no extra
    /// properties.
    /// </summary>
    public class ExactMatchPersonNameWithSuffix : ExactMatchPersonName
    {

        [JsonProperty("namesuffix")]
        public string NameSuffix { get; set; }

        /// <summary>
        /// Takes the base full name and appends the suffix. For "Ann B Lee" with suffix "Jr" it
        /// gives "Ann B Lee Jr". If every name part is empty, the length check stops a leading
        /// space and the result is just "Jr".
        /// </summary>
        public override string GetExactMatchNameFull()
        {
            StringBuilder ExactMatch = new StringBuilder();
            ExactMatch.Append(base.GetExactMatchNameFull());
            if (!string.IsNullOrEmpty(NameSuffix))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(NameSuffix);

            }
            return ExactMatch.ToString();
        }
        /// <summary>
        /// Same pattern on the first-last form: "Ann Lee" becomes "Ann Lee Jr", and the middle name
        /// stays out.
        /// </summary>
        public override string GetExactMatchNameFirstLast()
        {
            StringBuilder ExactMatch = new StringBuilder();
            ExactMatch.Append(base.GetExactMatchNameFirstLast());
            if (!string.IsNullOrEmpty(NameSuffix))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(NameSuffix);
            }
            return ExactMatch.ToString();
        }
        /// <summary>
        /// Rebuilt from scratch instead of calling the base method because the suffix goes right
        /// after the surname, not at the end. For Lee, Jr, Ann and B it gives "Lee Jr Ann B".
        /// </summary>
        public override string GetExactMatchNameLastFirstMiddle()
        {
            StringBuilder ExactMatch = new StringBuilder();
            if (!string.IsNullOrEmpty(LastName))
            {
                ExactMatch.Append(LastName);
            }
            if (!string.IsNullOrEmpty(NameSuffix))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(NameSuffix);
            }
            if (!string.IsNullOrEmpty(FirstName))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(FirstName);
            }
            if (!string.IsNullOrEmpty(MiddleName))
            {
                if (ExactMatch.Length > 0)
                {
                    ExactMatch.Append(" ");
                }
                ExactMatch.Append(MiddleName);
            }
            return ExactMatch.ToString();
        }
    }
}
