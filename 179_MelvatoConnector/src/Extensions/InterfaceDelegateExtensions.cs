/*
 * Extension methods that turn a generic document type into a call on the matching type-specific
 * method of an InterfaceDelegate. Each method maps the document to a DocumentTypeV1 value and
 * switches on it. RequestDocumentUpdatesAsync picks the matching update request and returns its
 * run context together with the documents. RequestSimpleDocuments limits that to a fixed subset of
 * types before forwarding. ResolveMergeConflictAsync picks the matching conflict overload. No
 * state is kept between calls, lastRunContext is only handed on to the delegate, and a type with
 * no matching case ends in an exception instead of a null result.
 */
using Melvato.Connector.DTO.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Melvato.Connector.Extensions
{
    /// <summary>
    /// Internal, so these generic dispatchers can only be called from inside this assembly.
    /// </summary>
    internal static class InterfaceDelegateExtensions
    {
        /// <summary>
        /// Guard over RequestDocumentUpdatesAsync that accepts twelve of its seventeen types and
        /// rejects Incident, EmergencyResource, Position, GlobalConfiguration and Message. Example:
        /// a TDocument that maps to DocumentTypeV1.Incident reaches the default branch and throws
        /// ArgumentException before the delegate is called.
        /// </summary>
        public static async Task<(TRunContext runContext, IEnumerable<TDocument> documents)> RequestSimpleDocuments<TRunContext, TDocument>(this InterfaceDelegate<TRunContext> @delegate, TRunContext lastRunContext)
            where TRunContext : class, IRunContext, new()
            where TDocument : BaseDocumentModel
        {
            // The mapping comes from the type argument alone, because no document instance is
            // passed in.
            var documentType = typeof(TDocument).ToDocumentType();

            switch (documentType)
            {
                case DocumentTypeV1.User:
                case DocumentTypeV1.EmergencyResourceType:
                case DocumentTypeV1.Priority:
                case DocumentTypeV1.Status:
                case DocumentTypeV1.Jurisdiction1:
                case DocumentTypeV1.Jurisdiction2:
                case DocumentTypeV1.Jurisdiction3:
                case DocumentTypeV1.Agency:
                case DocumentTypeV1.Command:
                case DocumentTypeV1.Transition:
                case DocumentTypeV1.FilterConfiguration:
                case DocumentTypeV1.QuerySpecification:
                    // All twelve labels share this one statement and forward unchanged, so the
                    // result tuple is exactly what RequestDocumentUpdatesAsync returns.
                    return await @delegate.RequestDocumentUpdatesAsync<TRunContext, TDocument>(lastRunContext);

                default:
                    // Throws ArgumentException here, whereas the inner dispatcher's own default
                    // branch throws a plain Exception.
                    throw new ArgumentException("Can only be used with simple documents");
            }
        }

        /// <summary>
        /// Sends a conflict between an original document and a joint document to the delegate
        /// overload for the original's type. It covers eighteen types, including
        /// InterconnectedCadConfiguration, which RequestDocumentUpdatesAsync below does not handle.
        /// </summary>
        public static async Task<TDocument> ResolveMergeConflictAsync<TRunContext, TDocument>(this InterfaceDelegate<TRunContext> @delegate, TDocument original, TDocument jointDocument)
            where TRunContext : class, IRunContext, new()
            where TDocument : BaseDocumentModel
        {
            // Declared dynamic because each branch awaits a differently typed overload. The single
            // return converts the value back to TDocument at runtime, so a result of a different
            // class only fails at that return.
            dynamic resolved;
            // Switches on the original instance rather than on typeof(TDocument), so the branch
            // follows the object that was passed in. The type of jointDocument is never checked.
            switch (original.ToDocumentType())
            {
                case DocumentTypeV1.Incident:
                    // The as casts fix the overload at compile time. If jointDocument is not of
                    // the same class as original, the delegate receives null for it and no
                    // exception is raised here.
                    resolved = await @delegate.ResolveMergeConflictAsync(original as IncidentV1, jointDocument as IncidentV1);
                    break;
                case DocumentTypeV1.EmergencyResource:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as EmergencyResourceV1, jointDocument as EmergencyResourceV1);
                    break;
                case DocumentTypeV1.Jurisdiction1:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as Jurisdiction1V1, jointDocument as Jurisdiction1V1);
                    break;
                case DocumentTypeV1.Jurisdiction2:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as Jurisdiction2V1, jointDocument as Jurisdiction2V1);
                    break;
                case DocumentTypeV1.Jurisdiction3:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as Jurisdiction3V1, jointDocument as Jurisdiction3V1);
                    break;
                case DocumentTypeV1.Position:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as PositionV1, jointDocument as PositionV1);
                    break;
                case DocumentTypeV1.Agency:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as AgencyV1, jointDocument as AgencyV1);
                    break;
                case DocumentTypeV1.User:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as UserV1, jointDocument as UserV1);
                    break;
                case DocumentTypeV1.FilterConfiguration:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as FilterConfigurationV1, jointDocument as FilterConfigurationV1);
                    break;
                case DocumentTypeV1.Status:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as StatusV1, jointDocument as StatusV1);
                    break;
                case DocumentTypeV1.Priority:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as PriorityV1, jointDocument as PriorityV1);
                    break;
                case DocumentTypeV1.EmergencyResourceType:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as EmergencyResourceTypeV1, jointDocument as EmergencyResourceTypeV1);
                    break;
                case DocumentTypeV1.Command:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as CommandV1, jointDocument as CommandV1);
                    break;
                case DocumentTypeV1.Transition:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as TransitionV1, jointDocument as TransitionV1);
                    break;
                case DocumentTypeV1.GlobalConfiguration:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as GlobalConfigurationV1, jointDocument as GlobalConfigurationV1);
                    break;
                case DocumentTypeV1.Message:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as MessageV1, jointDocument as MessageV1);
                    break;
                case DocumentTypeV1.QuerySpecification:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as QuerySpecificationV1, jointDocument as QuerySpecificationV1);
                    break;
                case DocumentTypeV1.InterconnectedCadConfiguration:
                    resolved = await @delegate.ResolveMergeConflictAsync(original as InterconnectedCadConfigurationV1, jointDocument as InterconnectedCadConfigurationV1);
                    break;

                default:
                    // Any document type without a conflict overload above throws before the
                    // delegate is called.
                    throw new ArgumentException("Invalid Document Type");
            }

            return resolved;
        }

        /// <summary>
        /// Central dispatcher that maps TDocument to one of seventeen type-specific delegate
        /// requests and gives each one lastRunContext. Each request returns a tuple whose field
        /// names differ, and this method repacks it into one generic (runContext, documents) shape.
        /// </summary>
        public static async Task<(TRunContext runContext, IEnumerable<TDocument> documents)> RequestDocumentUpdatesAsync<TRunContext, TDocument>(this InterfaceDelegate<TRunContext> @delegate, TRunContext lastRunContext)
            where TRunContext : class, IRunContext, new()
            where TDocument : BaseDocumentModel
        {
            // Derived from the type argument alone, as in RequestSimpleDocuments.
            var documentType = typeof(TDocument).ToDocumentType();

            switch (documentType)
            {
                case DocumentTypeV1.Incident:
                    {
                        var result = await @delegate.RequestIncidentUpdatesAsync(lastRunContext);
                        // The as cast yields null instead of throwing when the returned collection
                        // is not an IEnumerable<TDocument>. A mismatch between TDocument and the
                        // mapped type therefore shows up as null documents next to a valid run
                        // context. Every case below follows the same pattern.
                        return (result.runContext, result.incidents as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.EmergencyResource:
                    {
                        var result = await @delegate.RequestEmergencyResourcesUpdatesAsync(lastRunContext);
                        return (result.runContext, result.emergencyResources as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Jurisdiction1:
                    {
                        var result = await @delegate.RequestJurisdiction1sUpdatesAsync(lastRunContext);
                        return (result.runContext, result.jurisdiction1s as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Jurisdiction2:
                    {
                        var result = await @delegate.RequestJurisdiction2sUpdatesAsync(lastRunContext);
                        return (result.runContext, result.jurisdiction2s as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Jurisdiction3:
                    {
                        var result = await @delegate.RequestJurisdiction3sUpdatesAsync(lastRunContext);
                        return (result.runContext, result.jurisdiction3s as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Position:
                    {
                        var result = await @delegate.RequestPositionsUpdatesAsync(lastRunContext);
                        return (result.runContext, result.positions as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Agency:
                    {
                        var result = await @delegate.RequestAgencyUpdatesAsync(lastRunContext);
                        return (result.runContext, result.agencies as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.User:
                    {
                        var result = await @delegate.RequestUserUpdatesAsync(lastRunContext);
                        return (result.runContext, result.users as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.FilterConfiguration:
                    {
                        var result = await @delegate.RequestFilterConfigurationsAsync(lastRunContext);
                        return (result.runContext, result.filterConfigurations as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Status:
                    {
                        var result = await @delegate.RequestStatusUpdatesAsync(lastRunContext);
                        return (result.runContext, result.statuses as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Priority:
                    {
                        var result = await @delegate.RequestPriorityUpdatesAsync(lastRunContext);
                        return (result.runContext, result.priorities as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.EmergencyResourceType:
                    {
                        var result = await @delegate.RequestEmergencyResourceTypeUpdatesAsync(lastRunContext);
                        return (result.runContext, result.emergencyResourceTypes as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Command:
                    {
                        var result = await @delegate.RequestCommandsAsync(lastRunContext);
                        return (result.runContext, result.commands as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Transition:
                    {
                        var result = await @delegate.RequestTransitionsAsync(lastRunContext);
                        return (result.runContext, result.transitions as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.GlobalConfiguration:
                    {
                        var result = await @delegate.RequestGlobalConfigurationsAsync(lastRunContext);
                        return (result.runContext, result.globalConfigurations as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.Message:
                    {
                        // The Message type is served by the message-center request.
                        var result = await @delegate.RequestMessageCenterDocumentsAsync(lastRunContext);
                        return (result.runContext, result.messageCenterDocuments as IEnumerable<TDocument>);
                    }
                case DocumentTypeV1.QuerySpecification:
                    {
                        var result = await @delegate.RequestQuerySpecificationsAsync(lastRunContext);
                        return (result.runContext, result.querySpecifications as IEnumerable<TDocument>);
                    }
                default:
                    {
                        // InterconnectedCadConfiguration and any other unlisted type end here with
                        // a plain Exception, even though ResolveMergeConflictAsync accepts
                        // InterconnectedCadConfiguration.
                        throw new Exception("Invalid document type");
                    }
            }
        }
    }
}
