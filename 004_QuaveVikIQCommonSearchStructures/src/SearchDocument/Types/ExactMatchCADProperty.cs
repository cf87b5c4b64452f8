/*
 * Turns one InvolvedProperty into a single space-separated phrase: article, brand and property
 * type, then brand and article again in mirrored order. Null or empty fields are skipped, and a
 * space is added only after existing text. Example: Article "Bicycle", Brand "Alpha" and
 * IncidentSupplementPropertyType "Stolen" give "Bicycle Alpha Stolen Alpha Bicycle". With Brand
 * empty the result is "Bicycle Stolen Bicycle".
 */
using System.Text;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    public class ExactMatchCADProperty
    {
        /// <summary>
        /// Stored as given; a null here throws NullReferenceException only when
        /// GenerateExactMatchPropertyOne runs.
        /// </summary>
        private InvolvedProperty _InvolvedProperty;

        public ExactMatchCADProperty(InvolvedProperty GenerateFrom)
        {
            _InvolvedProperty = GenerateFrom;
        }

        public string GenerateExactMatchPropertyOne()
        {
            StringBuilder Result = new StringBuilder();

            if (!string.IsNullOrEmpty(_InvolvedProperty.Article))
            {
                Result.Append(_InvolvedProperty.Article);
            }

            if (!string.IsNullOrEmpty(_InvolvedProperty.Brand))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_InvolvedProperty.Brand);
            }

            if (!string.IsNullOrEmpty(_InvolvedProperty.IncidentSupplementPropertyType))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_InvolvedProperty.IncidentSupplementPropertyType);
            }

            if (!string.IsNullOrEmpty(_InvolvedProperty.Brand))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }
                Result.Append(_InvolvedProperty.Brand);
            }

            if (!string.IsNullOrEmpty(_InvolvedProperty.Article))
            {
                if (Result.Length > 0)
                {
                    Result.Append(" ");
                }

                Result.Append(_InvolvedProperty.Article);
            }
            return Result.ToString();
        }
    }
}
