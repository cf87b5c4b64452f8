/*
 * Maps a document model, or a model type, to its DocumentTypeV1 value. The instance overload reads
 * the object's runtime type and hands it to the type overload. The type overload walks a chain of
 * exact type checks and throws for any type it does not list.
 */
using Melvato.Connector.DTO.Models;
using System;

namespace Melvato.Connector.Extensions
{
    internal static class DocumentTypeV1Extensions
    {
        /// <summary>
        /// Uses GetType rather than the declared type, so a BaseDocumentModel variable holding an
        /// IncidentV1 yields Incident; a null document throws NullReferenceException here.
        /// </summary>
        public static DocumentTypeV1 ToDocumentType(this BaseDocumentModel document) => document.GetType().ToDocumentType();

        /// <summary>
        /// Each check is exact equality, not assignability, so a subclass of a listed model matches
        /// none of them and reaches the throw, as does a null type. Because at most one check can
        /// match, their order does not change the result.
        /// </summary>
        public static DocumentTypeV1 ToDocumentType(this Type type)
        {
            if (type == typeof(IncidentV1))
            {
                return DocumentTypeV1.Incident;
            }
            if (type == typeof(EmergencyResourceV1))
            {
                return DocumentTypeV1.EmergencyResource;
            }
            if (type == typeof(Jurisdiction1V1))
            {
                return DocumentTypeV1.Jurisdiction1;
            }
            if (type == typeof(Jurisdiction2V1))
            {
                return DocumentTypeV1.Jurisdiction2;
            }
            if (type == typeof(Jurisdiction3V1))
            {
                return DocumentTypeV1.Jurisdiction3;
            }
            if (type == typeof(PositionV1))
            {
                return DocumentTypeV1.Position;
            }
            if (type == typeof(AgencyV1))
            {
                return DocumentTypeV1.Agency;
            }
            if (type == typeof(UserV1))
            {
                return DocumentTypeV1.User;
            }
            if (type == typeof(FilterConfigurationV1))
            {
                return DocumentTypeV1.FilterConfiguration;
            }
            if (type == typeof(StatusV1))
            {
                return DocumentTypeV1.Status;
            }
            if (type == typeof(PriorityV1))
            {
                return DocumentTypeV1.Priority;
            }
            if (type == typeof(EmergencyResourceTypeV1))
            {
                return DocumentTypeV1.EmergencyResourceType;
            }
            if (type == typeof(CaseV1))
            {
                return DocumentTypeV1.Case;
            }
            if (type == typeof(CommandV1))
            {
                return DocumentTypeV1.Command;
            }
            if (type == typeof(TransitionV1))
            {
                return DocumentTypeV1.Transition;
            }
            if (type == typeof(GlobalConfigurationV1))
            {
                return DocumentTypeV1.GlobalConfiguration;
            }
            if (type == typeof(MessageV1))
            {
                return DocumentTypeV1.Message;
            }
            if (type == typeof(QuerySpecificationV1))
            {
                return DocumentTypeV1.QuerySpecification;
            }
            if (type == typeof(InterconnectedCadConfigurationV1))
            {
                return DocumentTypeV1.InterconnectedCadConfiguration;
            }

            // Any type absent from the checks above ends here. A new document model needs its own
            // check, or every caller of either overload throws for it.
            throw new ArgumentOutOfRangeException("Unexpected type");
        }
    }
}
