/*
 * Converts between the adapter's common models (calls, units, comments, resource requests,
 * non-incident messages, interop reports) and the API's CAD models, in both directions, through
 * internal extension methods. API fields are delta fields with four slots (Value, PreviousValue,
 * CommonValue and PreviousCommonValue), and each common id puts its CadId in a plain slot and its
 * FusionId in a common slot. Outbound update conversions run one fill routine twice on the same
 * target, current values first and prior values second, and a setter chosen by GetDeltaFieldSetter
 * sends each pass to its own slot. Inbound conversions read those slots back into separate current
 * and prior snapshots. A null top-level input usually yields null, but many nested objects are
 * read without checks and must be present.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using APITransferCall = BELVANIX.CADfusion.API.Models.TransferCallMessage;
using APIUnitRequest = BELVANIX.CADfusion.API.Models.UnitRequest;
using APICapabilityRequest = BELVANIX.CADfusion.API.Models.CapabilityRequest;
using APICADCall = BELVANIX.CADfusion.API.Models.CADCall;
using APIInteropAgency = BELVANIX.CADfusion.API.Models.InteropAgency;
using APIInteropReport = BELVANIX.CADfusion.API.Models.InteropReport;
using APIInteropCallReport = BELVANIX.CADfusion.API.Models.InteropCallReport;
using APIInteropCallResponse = BELVANIX.CADfusion.API.Models.InteropCallResponse;
using APIInteropUnitResponse = BELVANIX.CADfusion.API.Models.InteropUnitResponse;
using APIInteropUnitTransport = BELVANIX.CADfusion.API.Models.InteropUnitTransport;
using APIInteropUnitType = BELVANIX.CADfusion.API.Models.InteropUnitType;
using APIInteropDispatchCenter = BELVANIX.CADfusion.API.Models.InteropDispatchCenter;
using APIInteropTransportDestination = BELVANIX.CADfusion.API.Models.InteropTransportDestination;
using CommonCall = FusionAdapterTools.Models.Call;
using CommonCallUpdate = FusionAdapterTools.Models.CallUpdate;
using CallResponseTimes = FusionAdapterTools.Models.CallResponseTimes;
using CallSummary = FusionAdapterTools.Models.CallSummary;
using CommonComment = FusionAdapterTools.Models.Comment;
using CommonCommentBase = FusionAdapterTools.Models.CommentBase;
using CommonCommentUpdate = FusionAdapterTools.Models.CommentUpdate;
using CommonDispatchCenter = FusionAdapterTools.Models.DispatchCenter;
using CommonAgency = FusionAdapterTools.Models.Agency;
using CommonTransportDestination = FusionAdapterTools.Models.TransportDestination;
using CommonId = FusionAdapterTools.Models.Id;
using CommonIncidentReport = FusionAdapterTools.Models.IncidentReport;
using CommonUnit = FusionAdapterTools.Models.Unit;
using CommonUnitBase = FusionAdapterTools.Models.UnitBase;
using CommonUnitTransport = FusionAdapterTools.Models.UnitTransport;
using CommonUnitType = FusionAdapterTools.Models.UnitType;
using CommonUnitUpdate = FusionAdapterTools.Models.UnitUpdate;
using UnitResponseTimes = FusionAdapterTools.Models.UnitResponseTimes;
using CommonResourceRequestResponse = FusionAdapterTools.Models.ResourceRequestResponse;
using CADCallBase = FusionAdapterTools.Models.CallBase;
using CommonResourceRequestGrant = FusionAdapterTools.Models.ResourceRequestGrant;
using CommonResourceRequest = FusionAdapterTools.Models.IncomingResourceRequest;
using CommonCapabilityRequest = FusionAdapterTools.Models.IncomingCapabilityRequest;
using CommonUnitRequest = FusionAdapterTools.Models.IncomingUnitRequest;
using CommonOutgoingUnitRequest = FusionAdapterTools.Models.OutgoingUnitRequest;
using CommonOutgoingResourceRequest = FusionAdapterTools.Models.OutgoingResourceRequest;
using CommonOutgoingCapabilityRequest = FusionAdapterTools.Models.OutgoingCapabilityRequest;
using CommonOutgoingCallTransfer = FusionAdapterTools.Models.OutgoingCallTransfer;

using CommonFusionNonIncidentNotificationMessage = FusionAdapterTools.Models.FusionNonIncidentNotificationMessage;
using CommonFusionNonIncidentMessage = FusionAdapterTools.Models.FusionNonIncidentMessage;
using CommonFusionNonIncidentMessageResponse = FusionAdapterTools.Models.FusionNonIncidentMessageResponse;
using CommonFusionNonIncidentNotificationMessageResponse = FusionAdapterTools.Models.FusionNonIncidentNotificationMessageResponse;
using CommonFusionErrorMessage = FusionAdapterTools.Models.FusionErrorMessage;
using CommonFusionErrorResponseMessage = FusionAdapterTools.Models.FusionErrorResponseMessage;
using APICustomFields = BELVANIX.REST.Models.CustomFields;

using APINonIncidentNotificationMessage = BELVANIX.CADfusion.API.Models.NonIncidentNotificationMessage;
using APINonIncidentMessage = BELVANIX.CADfusion.API.Models.NonIncidentMessage;
using APICADErrorMessage = BELVANIX.CADfusion.API.Models.CADErrorMessage;
using APINonIncidentMessageResponseMessage = BELVANIX.CADfusion.API.Models.NonIncidentMessageResponseMessage;
using APICADErrorResponseMessage = BELVANIX.CADfusion.API.Models.CADErrorResponseMessage;
using APINonIncidentNotificationResponseMessage = BELVANIX.CADfusion.API.Models.NonIncidentNotificationResponseMessage;

using APIResourceRequest = BELVANIX.CADfusion.API.Models.ResourceRequest;

using APIUser = BELVANIX.CADfusion.API.Models.User;
using APIHistoryEvent = BELVANIX.CADfusion.API.Models.HistoryEvent;

using APIDeltaField = BELVANIX.REST.Models.DeltaField<string>;
using APIDeltaBoolean = BELVANIX.REST.Models.DeltaField<bool?>;

using CADCall = BELVANIX.CADfusion.API.Models.CADCall;
using APIDeltaDate = BELVANIX.REST.Models.DeltaField<System.DateTime?>;
using APIDeltaDouble = BELVANIX.REST.Models.DeltaField<double?>;

using APICADUnit = BELVANIX.CADfusion.API.Models.CADUnit;

namespace FusionAdapterTools
{
    /// <summary>
    /// Holds no state. The conversions are independent static methods that share only the
    /// delta-field setters, BuildUser and the two custom-field helpers.
    /// </summary>
    internal static class Conversion
    {
        #region internal Conversion methods

        /// <summary>
        /// Common signature for the four slot setters below. A fill routine picks the target slot
        /// once and then writes every field of one value type the same way.
        /// </summary>
        private delegate void DeltaFieldSetter<T>(BELVANIX.REST.Models.DeltaField<T> field, T value);

        /// <summary>
        /// Copies a call's shared fields into an existing API call. With previous false it writes
        /// the Value slot of each delta field, and with previous true the PreviousValue slot.
        /// Fields are written through, not replaced, so toFillOut must already hold every delta
        /// field named here. To build an update, a caller runs the current pass first and the prior
        /// pass second on the same target.
        /// </summary>
        private static void FillOutCADCallFromCallBase(APICADCall toFillOut, CADCallBase call, bool previous = false)
        {
            // All four setters point at the same slot: PreviousValue when previous is true, Value
            // otherwise. This routine writes the common slots only through BuildUser.
            DeltaFieldSetter<string> setField = GetDeltaFieldSetter<string>(false, previous);
            DeltaFieldSetter<bool?> setBool = GetDeltaFieldSetter<bool?>(false, previous);
            DeltaFieldSetter<DateTime?> setDateTime = GetDeltaFieldSetter<DateTime?>(false, previous);
            DeltaFieldSetter<double?> setDouble = GetDeltaFieldSetter<double?>(false, previous);

            // Each line pairs a common property with the API delta field of the same meaning. The
            // field names match except in the few pairs noted below.
            setField(toFillOut.ANI, call.ANI);
            setField(toFillOut.ALI, call.ALI);
            setField(toFillOut.PhoneType, call.PhoneType);
            setField(toFillOut.AlarmLevel, call.AlarmLevel);
            setField(toFillOut.Address, call.Address);
            setField(toFillOut.CrossStreet, call.CrossStreet);
            setField(toFillOut.MileMarker, call.MileMarker);
            setField(toFillOut.NearestIntersection, call.NearestIntersection);
            setField(toFillOut.Agency, call.Agency);
            setField(toFillOut.ApartmentNumber, call.ApartmentNumber);
            setField(toFillOut.BuildingNumber, call.BuildingNumber);
            setField(toFillOut.CallerAddress, call.CallerAddress);
            setField(toFillOut.CallerName, call.CallerName);
            setField(toFillOut.AlternateContact, call.AlternateContact);
            setField(toFillOut.CallerPhone, call.CallerPhone);
            // This is a plain value on the API side, so it has no prior slot. It is copied on
            // either pass only when the common value is set, so a prior pass that has a value
            // overwrites what the current pass wrote.
            if (call.CallNumberCharsHighlighted.HasValue)
            {
                toFillOut.CallNumberCharsHighlighted = call.CallNumberCharsHighlighted.Value;
            }
            // The names differ across the models here: Discipline maps to CallType and Disposition
            // to DispositionCode. The inbound conversions reverse the same pairs.
            setField(toFillOut.CallType, call.Discipline);
            setField(toFillOut.City, call.City);
            setField(toFillOut.State, call.State);
            setField(toFillOut.Zip, call.Zip);
            setField(toFillOut.DispositionCode, call.Disposition);
            setField(toFillOut.Location, call.Location);
            setField(toFillOut.LocationNote, call.LocationNote);
            setField(toFillOut.LocationHazard, call.LocationHazard);
            setField(toFillOut.Nature, call.Nature);
            setField(toFillOut.Priority, call.Priority);
            setField(toFillOut.RadioChannel, call.RadioChannel);
            setField(toFillOut.Zone, call.Zone);
            setBool(toFillOut.IsOpen, call.IsOpen);
            setDouble(toFillOut.Latitude, call.Latitude);
            setDouble(toFillOut.Longitude, call.Longitude);
            // Times are turned into UTC DateTime values through ToUtcDateTime, and a missing time
            // writes null into the chosen slot.
            setDateTime(toFillOut.TimeClosedUTC, call.TimeClosed.ToUtcDateTime());
            setDateTime(toFillOut.TimeCreatedUTC, call.TimeCreated.ToUtcDateTime());
            setDateTime(toFillOut.TimeHumanAcknowledgedUTC, call.TimeHumanAcknowledged.ToUtcDateTime());
            setDateTime(toFillOut.TimeIncidentUTC, call.TimeIncident.ToUtcDateTime());
            setDateTime(toFillOut.TimeReopenedUTC, call.TimeReopened.ToUtcDateTime());
            // BuildUser reuses the existing user object, so the prior pass adds Previous slots to
            // the user built by the current pass. When the name is empty and both ids are null,
            // the existing user is kept unchanged, even if it is null.
            toFillOut.AcknowledgedBy = BuildUser(toFillOut.AcknowledgedBy, call.AcknowledgedByName, call.AcknowledgedById, call.AcknowledgedByWorkstationId, previous);
            toFillOut.CallTaker = BuildUser(toFillOut.CallTaker, call.CallTakerName, call.CallTakerId, call.CallTakerWorkstationId, previous);
            // Custom fields have no delta slots, so only the current pass sets them and prior
            // custom values are dropped.
            if (!previous)
            {
                toFillOut.Custom = ConvertToCADFusionAPICustomFields(call.Custom);
            }
        }

        /// <summary>
        /// Maps the two flags to one of four setters. For example, isCommon false with previous
        /// true returns SetPreviousValue, which writes PreviousValue. isCommon true with previous
        /// false returns SetCommonValue, which writes CommonValue.
        /// </summary>
        private static DeltaFieldSetter<T> GetDeltaFieldSetter<T>(bool isCommon, bool previous)
        {
            if (isCommon)
            {
                if (previous)
                {
                    return SetPreviousCommonValue<T>;
                }
                return SetCommonValue<T>;
            }
            if (previous)
            {
                return SetPreviousValue<T>;
            }
            return SetValue<T>;
        }

        /// <summary>
        /// Each setter assigns one slot and leaves the other three untouched. This lets successive
        /// passes fill different slots of one delta field.
        /// </summary>
        private static void SetValue<T>(this BELVANIX.REST.Models.DeltaField<T> field, T value)
        {
            field.Value = value;
        }

        private static void SetPreviousValue<T>(this BELVANIX.REST.Models.DeltaField<T> field, T value)
        {
            field.PreviousValue = value;
        }

        private static void SetCommonValue<T>(this BELVANIX.REST.Models.DeltaField<T> field, T value)
        {
            field.CommonValue = value;
        }

        private static void SetPreviousCommonValue<T>(this BELVANIX.REST.Models.DeltaField<T> field, T value)
        {
            field.PreviousCommonValue = value;
        }

        private static void SetValueOrDeleted<T>(this BELVANIX.REST.Models.DeltaField<T> field, T value)
        {
            field.Value = value;
            if (value == null)
            {
                field.IsDeleted = true;
            }
        }

        private static void SetCommonValueOrDeleted<T>(this BELVANIX.REST.Models.DeltaField<T> field, T value)
        {
            field.CommonValue = value;
            if (value == null)
            {
                field.IsDeleted = true;
            }
        }

        #region Common Results => REST Results
        /// <summary>
        /// Builds a full common call from the current slots of an API call and never reads the
        /// prior slots. Returns null for a null call. Every delta field read through .Value here
        /// must be non-null on the source.
        /// </summary>
        internal static CommonCall ToCallFromCADCall(this CADCall source)
        {
            if (source == null)
            {
                return null;
            }
            // The constructor gets the API call's two identifier properties. CallNumber and
            // ParentId are plain values, and ParentId becomes CallFamilyId.
            CommonCall ret = new CommonCall(source.UniqueId, source.BelvanixId)
            {
                ANI = source.ANI.Value,
                ALI = source.ALI.Value,
                PhoneType = source.PhoneType.Value,
                AlarmLevel = source.AlarmLevel.Value,
                Address = source.Address.Value,
                Agency = source.Agency.Value,
                ApartmentNumber = source.ApartmentNumber.Value,
                BuildingNumber = source.BuildingNumber.Value,
                CallerAddress = source.CallerAddress.Value,
                CrossStreet = source.CrossStreet.Value,
                CallerName = source.CallerName.Value,
                AlternateContact = source.AlternateContact.Value,
                CallerPhone = source.CallerPhone.Value,
                CallNumber = source.CallNumber,
                City = source.City.Value,
                State = source.State.Value,
                Zip = source.Zip.Value,
                MileMarker = source.MileMarker.Value,
                NearestIntersection = source.NearestIntersection.Value,
                DispatchCenter = source.DispatchCenter.Value,
                OriginatingDispatchCenter = source.OriginatingDispatchCenter.Value,
                Discipline = source.CallType.Value,
                Disposition = source.DispositionCode.Value,
                IsOpen = source.IsOpen.Value,
                Latitude = source.Latitude.Value,
                Location = source.Location.Value,
                LocationNote = source.LocationNote.Value,
                LocationHazard = source.LocationHazard.Value,
                Longitude = source.Longitude.Value,
                Nature = source.Nature.Value,
                CallFamilyId = source.ParentId,
                Priority = source.Priority.Value,
                RadioChannel = source.RadioChannel.Value,
                TimeClosed = source.TimeClosedUTC.Value,
                TimeCreated = source.TimeCreatedUTC.Value,
                TimeReopened = source.TimeReopenedUTC.Value,
                TimeHumanAcknowledged = source.TimeHumanAcknowledgedUTC.Value,
                TimeIncident = source.TimeIncidentUTC.Value,
                Zone = source.Zone,
            };

            // Only a positive count is copied, and 0 leaves the common value at its default. For
            // example, 3 survives a trip common to API to common, but 0 comes back unset, because
            // FillOutCADCallFromCallBase copies any set value while this side copies only
            // positives.
            if(source.CallNumberCharsHighlighted > 0)
            {
                ret.CallNumberCharsHighlighted = source.CallNumberCharsHighlighted;
            }

            // Fields taken from the user are filled only when the user object exists, and Name is
            // then read without a check. Each id pairs the plain slot as CadId with the common
            // slot as FusionId, and an id whose delta field is null stays null.
            if (source.CallTaker != null)
            {
                ret.CallTakerName = source.CallTaker.Name.Value;
                if (source.CallTaker.UserId != null)
                {
                    ret.CallTakerId = new CommonId()
                    {
                        CadId = source.CallTaker.UserId.Value,
                        FusionId = source.CallTaker.UserId.CommonValue,
                    };
                }
                if (source.CallTaker.WorkstationId != null)
                {
                    ret.CallTakerWorkstationId = new CommonId()
                    {
                        CadId = source.CallTaker.WorkstationId.Value,
                        FusionId = source.CallTaker.WorkstationId.CommonValue,
                    };
                }
            }
            if (source.AcknowledgedBy != null)
            {
                ret.AcknowledgedByName = source.AcknowledgedBy.Name.Value;
                if (source.AcknowledgedBy.UserId != null)
                {
                    ret.AcknowledgedById = new CommonId()
                    {
                        CadId = source.AcknowledgedBy.UserId.Value,
                        FusionId = source.AcknowledgedBy.UserId.CommonValue,
                    };
                }
                if (source.AcknowledgedBy.WorkstationId != null)
                {
                    ret.AcknowledgedByWorkstationId = new CommonId()
                    {
                        CadId = source.AcknowledgedBy.WorkstationId.Value,
                        FusionId = source.AcknowledgedBy.WorkstationId.CommonValue,
                    };
                }
            }

            // Fills ret.Custom in place using Dictionary.Add, which throws on a repeated key. So
            // ret.Custom must exist and must not already hold the incoming keys, and source.Custom
            // must be non-null.
            ConvertToFusionAdapterCustomFields(source.Custom, ret.Custom);
            {
                // Comments always come back as a list, empty when the source has none, so callers
                // need not test for null.
                List<CommonComment> toReturnComments = new List<CommonComment>();
                if (source.Comments != null)
                {
                    foreach (APIHistoryEvent incoming in source.Comments)
                    {
                        // The history event id goes to the comment constructor. The event's Agency
                        // delta is read without a check, so it must be present on every comment.
                        CommonComment toReturn = new CommonComment(incoming.HistoryEventId)
                        {
                            CommentTime = incoming.EventTimeUTC,
                            Text = incoming.Text,
                            Agency = incoming.Agency.Value,
                        };
                        // Author details follow the call-taker pattern: Name must be set once User
                        // exists, and each id is built only from a delta field that is present.
                        if (incoming.User != null)
                        {
                            if (incoming.User.UserId != null)
                            {
                                toReturn.AuthorId = new CommonId()
                                {
                                    CadId = incoming.User.UserId.Value,
                                    FusionId = incoming.User.UserId.CommonValue,
                                };
                            }
                            toReturn.AuthorName = incoming.User.Name.Value;
                            if(incoming.User.WorkstationId != null)
                            {
                                toReturn.AuthorWorkstationId = new CommonId()
                                {
                                    FusionId = incoming.User.WorkstationId.CommonValue,
                                    CadId = incoming.User.WorkstationId.Value,
                                };
                            }
                        }
                        toReturnComments.Add(toReturn);
                    }
                }
                ret.Comments = toReturnComments;
                return ret;
            }
        }

        /// <summary>
        /// Builds a call update with separate current and prior snapshots, taken from the Value and
        /// PreviousValue slots of an API call. Returns null for a null call. The update's id takes
        /// UniqueId as CadId and the other API identifier as FusionId.
        /// </summary>
        internal static CommonCallUpdate ToCallUpdateFromCADCall(this CADCall source)
        {
            if(source == null)
            {
                return null;
            }
            // Both snapshots start empty and are filled field by field below. The constructor gets
            // nulls because CallId is set in the initializer.
            CommonCallUpdate ret = new CommonCallUpdate(null, null)
            {
                CallId = new CommonId()
                {
                    FusionId = source.BelvanixId,
                    CadId = source.UniqueId,
                },
                CurrentValues = new CADCallBase(),
                PriorValues = new CADCallBase(),
            };
            
            ret.CurrentValues.OriginatingDispatchCenter = source.OriginatingDispatchCenter.Value;
            ret.PriorValues.OriginatingDispatchCenter = source.OriginatingDispatchCenter.PreviousValue;
            ret.CurrentValues.ANI = source.ANI.Value;
            ret.PriorValues.ANI = source.ANI.PreviousValue;
            ret.CurrentValues.ALI = source.ALI.Value;
            ret.PriorValues.ALI = source.ALI.PreviousValue;
            ret.CurrentValues.PhoneType = source.PhoneType.Value;
            ret.PriorValues.PhoneType = source.PhoneType.PreviousValue;
            ret.CurrentValues.AlarmLevel = source.AlarmLevel.Value;
            ret.PriorValues.AlarmLevel = source.AlarmLevel.PreviousValue;
            ret.CurrentValues.Address = source.Address.Value;
            ret.PriorValues.Address = source.Address.PreviousValue;
            ret.CurrentValues.Agency = source.Agency.Value;
            ret.PriorValues.Agency = source.Agency.PreviousValue;
            ret.CurrentValues.ApartmentNumber = source.ApartmentNumber.Value;
            ret.PriorValues.ApartmentNumber = source.ApartmentNumber.PreviousValue;
            ret.CurrentValues.BuildingNumber = source.BuildingNumber.Value;
            ret.PriorValues.BuildingNumber = source.BuildingNumber.PreviousValue;
            ret.CurrentValues.CallerAddress = source.CallerAddress.Value;
            ret.PriorValues.CallerAddress = source.CallerAddress.PreviousValue;
            ret.CurrentValues.CrossStreet = source.CrossStreet.Value;
            ret.PriorValues.CrossStreet = source.CrossStreet.PreviousValue;
            ret.CurrentValues.CallerName = source.CallerName.Value;
            ret.PriorValues.CallerName = source.CallerName.PreviousValue;
            ret.CurrentValues.AlternateContact = source.AlternateContact.Value;
            ret.PriorValues.AlternateContact = source.AlternateContact.PreviousValue;
            ret.CurrentValues.CallerPhone = source.CallerPhone.Value;
            ret.PriorValues.CallerPhone = source.CallerPhone.PreviousValue;
            // CallNumber and CallNumberCharsHighlighted are plain values, so current and prior
            // receive the same value. A highlighted count of 0 leaves both unset.
            ret.CurrentValues.CallNumber = source.CallNumber;
            ret.PriorValues.CallNumber = source.CallNumber;
            if (source.CallNumberCharsHighlighted > 0)
            {
                ret.CurrentValues.CallNumberCharsHighlighted = source.CallNumberCharsHighlighted;
                ret.PriorValues.CallNumberCharsHighlighted = source.CallNumberCharsHighlighted;
            }
            ret.CurrentValues.City = source.City.Value;
            ret.PriorValues.City = source.City.PreviousValue;
            ret.CurrentValues.State = source.State.Value;
            ret.PriorValues.State = source.State.PreviousValue;
            ret.CurrentValues.Zip = source.Zip.Value;
            ret.PriorValues.Zip = source.Zip.PreviousValue;
            ret.CurrentValues.MileMarker = source.MileMarker.Value;
            ret.PriorValues.MileMarker = source.MileMarker.PreviousValue;
            ret.CurrentValues.NearestIntersection = source.NearestIntersection.Value;
            ret.PriorValues.NearestIntersection = source.NearestIntersection.PreviousValue;
            ret.CurrentValues.DispatchCenter = source.DispatchCenter.Value;
            ret.PriorValues.DispatchCenter = source.DispatchCenter.PreviousValue;
            ret.CurrentValues.Discipline = source.CallType.Value;
            ret.PriorValues.Discipline = source.CallType.PreviousValue;
            ret.CurrentValues.Disposition = source.DispositionCode.Value;
            ret.PriorValues.Disposition = source.DispositionCode.PreviousValue;
            ret.CurrentValues.IsOpen = source.IsOpen.Value;
            ret.PriorValues.IsOpen = source.IsOpen.PreviousValue;
            ret.CurrentValues.Latitude = source.Latitude.Value;
            ret.PriorValues.Latitude = source.Latitude.PreviousValue;
            ret.CurrentValues.Location = source.Location.Value;
            ret.PriorValues.Location = source.Location.PreviousValue;
            ret.CurrentValues.LocationHazard = source.LocationHazard.Value;
            ret.PriorValues.LocationHazard = source.LocationHazard.PreviousValue;
            ret.CurrentValues.LocationNote = source.LocationNote.Value;
            ret.PriorValues.LocationNote = source.LocationNote.PreviousValue;
            ret.CurrentValues.Longitude = source.Longitude.Value;
            ret.PriorValues.Longitude = source.Longitude.PreviousValue;
            ret.CurrentValues.Nature = source.Nature.Value;
            ret.PriorValues.Nature = source.Nature.PreviousValue;
            ret.CurrentValues.Priority = source.Priority.Value;
            ret.PriorValues.Priority = source.Priority.PreviousValue;
            ret.CurrentValues.RadioChannel = source.RadioChannel.Value;
            ret.PriorValues.RadioChannel = source.RadioChannel.PreviousValue;
            ret.CurrentValues.TimeCreated = source.TimeCreatedUTC.Value;
            ret.PriorValues.TimeCreated = source.TimeCreatedUTC.PreviousValue;
            ret.CurrentValues.TimeIncident = source.TimeIncidentUTC.Value;
            ret.PriorValues.TimeIncident = source.TimeIncidentUTC.PreviousValue;
            ret.CurrentValues.TimeHumanAcknowledged = source.TimeHumanAcknowledgedUTC.Value;
            ret.PriorValues.TimeHumanAcknowledged = source.TimeHumanAcknowledgedUTC.PreviousValue;
            ret.CurrentValues.TimeClosed = source.TimeClosedUTC.Value;
            ret.PriorValues.TimeClosed = source.TimeClosedUTC.PreviousValue;
            ret.CurrentValues.TimeReopened = source.TimeReopenedUTC.Value;
            ret.PriorValues.TimeReopened = source.TimeReopenedUTC.PreviousValue;
            ret.CurrentValues.Zone = source.Zone.Value;
            ret.PriorValues.Zone = source.Zone.PreviousValue;
            // Custom fields go into CurrentValues only, because they have no prior slot. The
            // Dictionary.Add rules from ToCallFromCADCall apply here as well.
            ConvertToFusionAdapterCustomFields(source.Custom, ret.CurrentValues.Custom);

            // User ids use all four slots: prior ids read PreviousValue and PreviousCommonValue,
            // and current ids read Value and CommonValue. For example, a call-taker id that
            // changed from CadId "a" to "b" gives PriorValues.CallTakerId.CadId "a" and
            // CurrentValues.CallTakerId.CadId "b". Name must be non-null once CallTaker exists.
            if (source.CallTaker != null)
            {
                if (source.CallTaker.UserId != null)
                {
                    ret.PriorValues.CallTakerId = new CommonId()
                    {
                        FusionId = source.CallTaker.UserId.PreviousCommonValue,
                        CadId = source.CallTaker.UserId.PreviousValue,
                    };
                    ret.CurrentValues.CallTakerId = new CommonId()
                    {
                        FusionId = source.CallTaker.UserId.CommonValue,
                        CadId = source.CallTaker.UserId.Value,
                    };
                }
                if (source.CallTaker.WorkstationId != null)
                {
                    ret.PriorValues.CallTakerWorkstationId = new CommonId()
                    {
                        FusionId = source.CallTaker.WorkstationId.PreviousCommonValue,
                        CadId = source.CallTaker.WorkstationId.PreviousValue,
                    };
                    ret.CurrentValues.CallTakerWorkstationId = new CommonId()
                    {
                        FusionId = source.CallTaker.WorkstationId.CommonValue,
                        CadId = source.CallTaker.WorkstationId.Value,
                    };
                }
                ret.CurrentValues.CallTakerName = source.CallTaker.Name.Value;
                ret.PriorValues.CallTakerName = source.CallTaker.Name.PreviousValue;
            }
            if (source.AcknowledgedBy != null)
            {
                if (source.AcknowledgedBy.UserId != null)
                {
                    ret.PriorValues.AcknowledgedById = new CommonId()
                    {
                        FusionId = source.AcknowledgedBy.UserId.PreviousCommonValue,
                        CadId = source.AcknowledgedBy.UserId.PreviousValue,
                    };
                    ret.CurrentValues.AcknowledgedById = new CommonId()
                    {
                        FusionId = source.AcknowledgedBy.UserId.CommonValue,
                        CadId = source.AcknowledgedBy.UserId.Value,
                    };
                }
                if (source.AcknowledgedBy.WorkstationId != null)
                {
                    ret.PriorValues.AcknowledgedByWorkstationId = new CommonId()
                    {
                        FusionId = source.AcknowledgedBy.WorkstationId.PreviousCommonValue,
                        CadId = source.AcknowledgedBy.WorkstationId.PreviousValue,
                    };
                    ret.CurrentValues.AcknowledgedByWorkstationId = new CommonId()
                    {
                        FusionId = source.AcknowledgedBy.WorkstationId.CommonValue,
                        CadId = source.AcknowledgedBy.WorkstationId.Value,
                    };
                }
                ret.CurrentValues.AcknowledgedByName = source.AcknowledgedBy.Name.Value;
                ret.PriorValues.AcknowledgedByName = source.AcknowledgedBy.Name.PreviousValue;
            }

            {
                // Each history event becomes one comment update. Its id has only a FusionId, taken
                // from the event id, and its CadId stays null.
                List<CommonCommentUpdate> toReturnComments = new List<CommonCommentUpdate>();
                if (source.Comments != null)
                {
                    foreach (APIHistoryEvent comment in source.Comments)
                    {
                        // isCommentAdd decides whether a PriorValues snapshot is built. It is true
                        // here, so the comment is reported with current values only.
                        bool isCommentAdd = true;
                        CommonCommentUpdate commonComment = new CommonCommentUpdate(null)
                        {
                            CommentId = new CommonId()
                            {
                                FusionId = comment.HistoryEventId,
                            },
                            CurrentValues = new CommonCommentBase(),
                            PriorValues = isCommentAdd ? null : new CommonCommentBase(),
                        };
                        
                        // Once User is present, its Name must be set, since it is read without a
                        // check.
                        if (comment.User != null)
                        {
                            if (comment.User.UserId != null)
                            {
                                commonComment.CurrentValues.AuthorId = new CommonId()
                                {
                                    CadId = comment.User.UserId.Value,
                                    FusionId = comment.User.UserId.CommonValue,
                                };
                            }
                            if (comment.User.WorkstationId != null)
                            {
                                commonComment.CurrentValues.AuthorWorkstationId = new CommonId()
                                {
                                    CadId = comment.User.WorkstationId.Value,
                                    FusionId = comment.User.WorkstationId.CommonValue,
                                };
                            }
                            commonComment.CurrentValues.AuthorName = comment.User.Name.Value;

                            if (commonComment.PriorValues != null)
                            {
                                commonComment.PriorValues.AuthorId = new CommonId()
                                {
                                    CadId = comment.User.UserId.PreviousValue,
                                    FusionId = comment.User.UserId.PreviousCommonValue,
                                };
                                commonComment.PriorValues.AuthorWorkstationId = new CommonId()
                                {
                                    CadId = comment.User.WorkstationId.PreviousValue,
                                    FusionId = comment.User.WorkstationId.PreviousCommonValue,
                                };
                                commonComment.PriorValues.AuthorName = comment.User.Name.PreviousValue;
                            }
                        }
                        // Agency is checked here, unlike in ToCallFromCADCall, so a comment with
                        // no agency delta leaves Agency unset.
                        if (comment.Agency != null)
                        {
                            commonComment.CurrentValues.Agency = comment.Agency.Value;
                            if (commonComment.PriorValues != null)
                            {
                                commonComment.PriorValues.Agency = comment.Agency.PreviousValue;
                            }
                        }
                        // Time and text are plain fields on the history event, so they appear only
                        // in the current snapshot.
                        commonComment.CurrentValues.CommentTime = comment.EventTimeUTC;
                        commonComment.CurrentValues.Text = comment.Text;

                        toReturnComments.Add(commonComment);
                    }
                }
                ret.CommentUpdates = toReturnComments;
                return ret;
            }
        }

        /// <summary>
        /// Builds a unit update from an API unit's Value and PreviousValue slots. The unit must be
        /// non-null and hold every delta field read below. UnitNumber and IsVirtual are plain
        /// values and appear unchanged in both snapshots.
        /// </summary>
        internal static CommonUnitUpdate ToUnitUpdateFromCADUnit(this APICADUnit unit)
        {
            // The constructor gets nulls because UnitId and both snapshots are assigned right
            // after.
            CommonUnitUpdate ret = new CommonUnitUpdate(null, null);
            ret.UnitId = new CommonId();
            ret.UnitId.FusionId = unit.BelvanixId;
            ret.UnitId.CadId = unit.UniqueId;
            ret.PriorValues = new CommonUnitBase();
            ret.CurrentValues = new CommonUnitBase();
            ret.PriorValues.UnitNumber = unit.UnitNumber;
            ret.CurrentValues.UnitNumber = unit.UnitNumber;
            ret.PriorValues.Agency = unit.Agency.PreviousValue;
            ret.CurrentValues.Agency = unit.Agency.Value;
            ret.PriorValues.Description = unit.Description.PreviousValue;
            ret.CurrentValues.Description = unit.Description.Value;
            ret.PriorValues.Heading = unit.Heading.PreviousValue;
            ret.CurrentValues.Heading = unit.Heading.Value;
            ret.PriorValues.IsSignedOn = unit.IsSignedOn.PreviousValue;
            ret.CurrentValues.IsSignedOn = unit.IsSignedOn.Value;
            ret.PriorValues.Latitude = unit.Latitude.PreviousValue;
            ret.CurrentValues.Latitude = unit.Latitude.Value;
            ret.PriorValues.Longitude = unit.Longitude.PreviousValue;
            ret.CurrentValues.Longitude = unit.Longitude.Value;
            ret.PriorValues.Speed = unit.Speed.PreviousValue;
            ret.CurrentValues.Speed = unit.Speed.Value;
            ret.PriorValues.Status = unit.Status.PreviousValue;
            ret.CurrentValues.Status = unit.Status.Value;
            ret.PriorValues.TimeAtCoordinate = unit.TimeAtCoordinateUTC.PreviousValue;
            ret.CurrentValues.TimeAtCoordinate = unit.TimeAtCoordinateUTC.Value;
            ret.PriorValues.TimeAtStatus = unit.TimeAtStatusUTC.PreviousValue;
            ret.CurrentValues.TimeAtStatus = unit.TimeAtStatusUTC.Value;
            ret.PriorValues.TransportDestination = unit.TransportDestination.PreviousValue;
            ret.CurrentValues.TransportDestination = unit.TransportDestination.Value;
            ret.PriorValues.Zone = unit.Zone.PreviousValue;
            ret.CurrentValues.Zone = unit.Zone.Value;
            ret.PriorValues.Location = unit.Location.PreviousValue;
            ret.CurrentValues.Location = unit.Location.Value;
            ret.PriorValues.Station = unit.Station.PreviousValue;
            ret.CurrentValues.Station = unit.Station.Value;
            ret.PriorValues.Discipline = unit.TypeUnit.PreviousValue;
            ret.CurrentValues.Discipline = unit.TypeUnit.Value;
            ret.PriorValues.IsVirtual = unit.IsVirtual;
            ret.CurrentValues.IsVirtual = unit.IsVirtual;
            // Both snapshots receive the same custom fields, because the API unit holds only one
            // set. Each target dictionary must start without these keys, since Dictionary.Add
            // throws on a repeat.
            ConvertToFusionAdapterCustomFields(unit.Custom, ret.PriorValues.Custom);
            ConvertToFusionAdapterCustomFields(unit.Custom, ret.CurrentValues.Custom);
            // A prior assigned-call id is built only if either id is non-empty. For example, an
            // empty BelvanixId with a null UniqueId leaves AssignedCallId null instead of holding
            // two blanks.
            if (!string.IsNullOrEmpty(unit.AssignedCallBelvanixId.PreviousValue) || !string.IsNullOrEmpty(unit.AssignedCallUniqueId.PreviousValue))
            {
                ret.PriorValues.AssignedCallId = new CommonId();
                ret.PriorValues.AssignedCallId.FusionId = unit.AssignedCallBelvanixId.PreviousValue;
                ret.PriorValues.AssignedCallId.CadId = unit.AssignedCallUniqueId.PreviousValue;
            }
            if (!string.IsNullOrEmpty(unit.AssignedCallBelvanixId.Value) || !string.IsNullOrEmpty(unit.AssignedCallUniqueId.Value))
            {
                ret.CurrentValues.AssignedCallId = new CommonId();
                ret.CurrentValues.AssignedCallId.FusionId = unit.AssignedCallBelvanixId.Value;
                ret.CurrentValues.AssignedCallId.CadId = unit.AssignedCallUniqueId.Value;
            }
            // AssignedCallNumber is copied as it is, even when no assigned-call id was built
            // above.
            ret.PriorValues.AssignedCallNumber = unit.AssignedCallNumber.PreviousValue;
            ret.CurrentValues.AssignedCallNumber = unit.AssignedCallNumber.Value;
            return ret;
        }
        #endregion Common Results => REST Results

        #region REST parameters => normalized parameters
        /// <summary>
        /// Builds an API call from a full common call and writes current slots only. Returns null
        /// for a null call, and a null Id leaves both API ids unset.
        /// </summary>
        internal static APICADCall ToCADCallFromCall(this CommonCall source)
        {
            if(source == null)
            {
                return null;
            }
            APICADCall ret = new APICADCall();
            if (source.Id != null)
            {
                ret.UniqueId = source.Id.CadId;
                ret.BelvanixId = source.Id.FusionId;
            }
            // These are plain properties on the API call, and the common CallFamilyId becomes
            // ParentId.
            ret.CallNumber = source.CallNumber;
            ret.ParentId = source.CallFamilyId;
            FillOutCADCallFromCallBase(ret, source);
            // Each comment is appended through AddComment with its CadId (null when the comment
            // has no id), its UTC time and its text. The agency delta is created here when the
            // returned event has none.
            if (source.Comments != null)
            {
                foreach(CommonComment comment in source.Comments)
                {
                    string eventId = null;
                    if(comment.Id != null)
                    {
                        eventId = comment.Id.CadId;
                    }
                    DateTime? time = comment.CommentTime.ToUtcDateTime();
                    APIHistoryEvent toFill = ret.AddComment(eventId, time, comment.Text);
                    if (comment.Agency != null)
                    {
                        if (toFill.Agency == null)
                        {
                            toFill.Agency = new APIDeltaField();
                        }
                        toFill.Agency.Value = comment.Agency;
                    }
                    // The author is built with previous false. If the comment has no author name
                    // and no ids, User keeps whatever AddComment gave it.
                    toFill.User = BuildUser(toFill.User, comment.AuthorName, comment.AuthorId, comment.AuthorWorkstationId, false);
                };
            }
            return ret;
        }

        /// <summary>
        /// converts a CallUpdate into an APICADCall
        /// </summary>
        /// <param name="update">The CallUpdate to convert into an API request</param>
        /// <returns></returns>
        internal static APICADCall ToCADCallFromCallUpdate(this CommonCallUpdate update)
        {
            if(update == null)
            {
                return null;
            }
            APICADCall ret = new APICADCall();
            if (update.CallId != null)
            {
                ret.BelvanixId = update.CallId.FusionId;
                ret.UniqueId = update.CallId.CadId;
            }
            // Only the ids are copied unless CurrentValues is set. The current pass must run
            // before the prior pass so that BuildUser extends the users it already made.
            // PriorValues must be non-null in that case, because the prior pass reads it directly.
            if (update.CurrentValues != null)
            {
                ret.CallNumber = update.CurrentValues.CallNumber;
                ret.ParentId = update.CurrentValues.CallFamilyId;
                FillOutCADCallFromCallBase(ret, update.CurrentValues, false);
                FillOutCADCallFromCallBase(ret, update.PriorValues, true);
                // Comment updates are merged into ret.Comments by CadId. A known id reuses its
                // history event, a new id appends one, and a null id always appends. For example,
                // two updates with CadId "7" fill one event, and the second overwrites the first's
                // current values.
                if (update.CommentUpdates != null)
                {
                    foreach (CommonCommentUpdate comment in update.CommentUpdates)
                    {
                        APIHistoryEvent toFill = null;
                        {
                            string commentCadId = null;
                            if (comment.CommentId != null)
                            {
                                commentCadId = comment.CommentId.CadId;
                            }
                            // Only updates with current values create or find a history event.
                            // Without them toFill stays null and the prior branch below is
                            // skipped.
                            if (comment.CurrentValues != null)
                            {
                                if (commentCadId != null)
                                {
                                    toFill = ret.Comments.FirstOrDefault(c => c.HistoryEventId == commentCadId);
                                    if (toFill == null)
                                    {
                                        toFill = ret.AddComment(commentCadId);
                                    }
                                }
                                else
                                {
                                    toFill = ret.AddComment(null);
                                }
                                if (toFill.Agency == null)
                                {
                                    toFill.Agency = new APIDeltaField();
                                }
                                toFill.Agency.Value = comment.CurrentValues.Agency;
                                toFill.EventTimeUTC = comment.CurrentValues.CommentTime.ToUtcDateTime();
                                toFill.User = BuildUser(toFill.User, comment.CurrentValues.AuthorName, comment.CurrentValues.AuthorId, comment.CurrentValues.AuthorWorkstationId, false);
                                toFill.Text = comment.CurrentValues.Text;
                            }
                        }
                        // Prior values go into the Previous slots of the same event. This reads
                        // PriorValues.AuthorId and AuthorWorkstationId directly and writes into
                        // the user's Name, UserId and WorkstationId deltas, so all of these must
                        // already exist.
                        if (comment.PriorValues != null && toFill != null)
                        {
                            if (toFill.Agency == null)
                            {
                                toFill.Agency = new APIDeltaField();
                            }
                            toFill.Agency.PreviousValue = comment.PriorValues.Agency;
                            if (toFill.User == null)
                            {
                                toFill.User = new APIUser();
                            }
                            toFill.User.Name.PreviousValue = comment.PriorValues.AuthorName;
                            toFill.User.UserId.PreviousValue = comment.PriorValues.AuthorId.CadId;
                            toFill.User.UserId.PreviousCommonValue = comment.PriorValues.AuthorId.FusionId;
                            toFill.User.WorkstationId.PreviousValue = comment.PriorValues.AuthorWorkstationId.CadId;
                            toFill.User.WorkstationId.PreviousCommonValue = comment.PriorValues.AuthorWorkstationId.FusionId;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds a call-transfer message that carries only the CAD id of the source call, which
        /// must be non-null. The performing user is written into current slots.
        /// </summary>
        internal static APITransferCall ToTransferCallMessage(this CommonOutgoingCallTransfer transfer)
        {
            APITransferCall ret = new APITransferCall()
            {
                CallUniqueId = transfer.SourceCall.CadId,
                DestinationAgency = transfer.DestinationAgency,
                DestinationDispatchCenter = transfer.DestinationDispatchCenter,
            };
            ret.PerformedBy = BuildUser(ret.PerformedBy, transfer.PerformedBy, transfer.PerformedById, transfer.PerformedByWorkstationId);
            return ret;
        }

        /// <summary>
        /// Picks the conversion by runtime type and tests unit requests first. Any other subtype of
        /// outgoing request yields null.
        /// </summary>
        internal static APIResourceRequest ToResourceRequest(this CommonOutgoingResourceRequest request)
        {
            CommonOutgoingUnitRequest unitRequest = request as CommonOutgoingUnitRequest;
            if (unitRequest != null)
            {
                return ToUnitRequest(unitRequest);
            }
            CommonOutgoingCapabilityRequest capabilityRequest = request as CommonOutgoingCapabilityRequest;
            if (capabilityRequest != null)
            {
                return ToCapabilityRequest(capabilityRequest);
            }
            return null;
        }

        /// <summary>
        /// RequestedAgency takes the outgoing DestinationAgency. No ids are checked here, and
        /// FillOut reads RequestedFromCallId and RequestId directly, so both must be set.
        /// </summary>
        internal static APICapabilityRequest ToCapabilityRequest(this CommonOutgoingCapabilityRequest request)
        {
            APICapabilityRequest ret = new APICapabilityRequest()
            {
                RequestedCapability = request.RequestedCapability,
                RequestedAgency = request.DestinationAgency,
            };
            FillOut(ret, request);
            return ret;
        }

        internal static APIUnitRequest ToUnitRequest(this CommonOutgoingUnitRequest request)
        {
            // All three ids are checked before any CadId is read, so a missing one raises
            // ArgumentException instead of failing later on a null.
            if (request.RequestId == null)
            {
                throw new ArgumentException("Request must have a RequestId.");
            }
            if (request.RequestedFromCallId == null)
            {
                throw new ArgumentException("Request must have a RequestedFromCallId.");
            }
            if (request.RequestedUnit == null)
            {
                throw new ArgumentException("Request must have a valid RequestedUnit.");
            }
            string requestId = request.RequestId.CadId;
            string fromCallId = request.RequestedFromCallId.CadId;
            string requestedUnitId = request.RequestedUnit.CadId;
            // ToUtcDateTime already maps null to null, so the HasValue test gives the same result
            // on both branches.
            DateTime? requestTime = request.TimeRequested.HasValue ? request.TimeRequested.ToUtcDateTime() : null;
            APIUnitRequest ret = new APIUnitRequest(requestId, fromCallId, requestedUnitId, requestTime);
            FillOut(ret, request);
            return ret;
        }

        /// <summary>
        /// Copies the fields shared by unit and capability requests. The call id and the request id
        /// are each split into their CAD and fusion halves.
        /// </summary>
        private static void FillOut(APIResourceRequest request, CommonOutgoingResourceRequest outgoing)
        {
            request.CallUniqueId = outgoing.RequestedFromCallId.CadId;
            request.BelvanixCallId = outgoing.RequestedFromCallId.FusionId;
            request.RequestedBy = BuildUser(request.RequestedBy, outgoing.PerformedBy, outgoing.PerformedById, outgoing.PerformedByWorkstationId);
            request.RequestedDispatchCenter = outgoing.DestinationDispatchCenter;
            request.BelvanixId = outgoing.RequestId.FusionId;
            request.UniqueId = outgoing.RequestId.CadId;
            request.TimeRequestedUTC = outgoing.TimeRequested.ToUtcDateTime();
        }

        /// <summary>
        /// Fills an API user from a name and two optional ids, reusing existingUser when one is
        /// given. CadId goes to the plain slot and FusionId to the common slot, and previous
        /// selects the Previous variant of both. For example, with previous true a user id with
        /// CadId "u1" and FusionId "f1" sets UserId.PreviousValue "u1" and
        /// UserId.PreviousCommonValue "f1".
        /// </summary>
        private static APIUser BuildUser(APIUser existingUser, string name, CommonId userId, CommonId workstationId, bool previous = false)
        {
            // With nothing to write, the existing user is returned unchanged, even if it is null.
            // This keeps a prior pass that has no author from touching the current user.
            if (string.IsNullOrEmpty(name) && userId == null && workstationId == null)
            {
                return existingUser;
            }
            DeltaFieldSetter<string> setField = GetDeltaFieldSetter<string>(false, previous);
            DeltaFieldSetter<string> setCommonField = GetDeltaFieldSetter<string>(true, previous);

            APIUser ret = existingUser ?? new APIUser();
            if (ret.Name == null)
            {
                ret.Name = new APIDeltaField();
            }
            // Past the early return, Name is always written, even when it is null or empty because
            // only an id was given.
            setField(ret.Name, name);
            // A null id leaves its delta field, and any slots that earlier passes wrote into it,
            // untouched.
            if(userId != null)
            {
                if (ret.UserId == null)
                {
                    ret.UserId = new APIDeltaField();
                }
                setField(ret.UserId, userId.CadId);
                setCommonField(ret.UserId, userId.FusionId);
            }
            if(workstationId != null)
            {
                if (ret.WorkstationId == null)
                {
                    ret.WorkstationId = new APIDeltaField();
                }
                setField(ret.WorkstationId, workstationId.CadId);
                setCommonField(ret.WorkstationId, workstationId.FusionId);
            }
            return ret;
        }

        #endregion REST parameters => normalized parameters

        #region REST requests -> normalized requests
        /// <summary>
        /// Inbound counterpart of the outgoing dispatch: unit requests are tested before capability
        /// requests, and any other request type yields null.
        /// </summary>
        internal static CommonResourceRequest ToIncomingRequest(this APIResourceRequest request)
        {
            APIUnitRequest unitRequest = request as APIUnitRequest;
            if (unitRequest != null)
            {
                return ToIncomingUnitRequest(unitRequest);
            }
            APICapabilityRequest capabilityRequest = request as APICapabilityRequest;
            if (capabilityRequest != null)
            {
                return ToIncomingCapabilityRequest(capabilityRequest);
            }
            return null;
        }

        /// <summary>
        /// The API request gives only the CAD id of the requested unit, so FusionId stays null.
        /// </summary>
        internal static CommonUnitRequest ToIncomingUnitRequest(this APIUnitRequest request)
        {
            CommonUnitRequest ret = new CommonUnitRequest()
            {
                RequestedUnitId = new CommonId()
                {
                    CadId = request.UnitUniqueId,
                },
            };
            FillOut(ret, request);
            return ret;
        }

        /// <summary>
        /// Reads RequestId, RequestedOnCallId and RequestedUnitId without checks, so all three must
        /// be set.
        /// </summary>
        internal static APIUnitRequest ToUnitRequest(this CommonUnitRequest request)
        {
            APIUnitRequest ret = new APIUnitRequest(request.RequestId.CadId, request.RequestedOnCallId.CadId, request.RequestedUnitId.CadId, request.TimeRequested.ToUtcDateTime());
            FillOut(ret, request);
            return ret;
        }

        internal static APICapabilityRequest ToCapabilityRequest(this CommonCapabilityRequest request)
        {
            APICapabilityRequest ret = new APICapabilityRequest();
            ret.RequestedCapability = request.RequestedCapability;
            ret.RequestedAgency = request.RequestedAgency;
            FillOut(ret, request);
            return ret;
        }

        /// <summary>
        /// RequestingDispatchCenter is written through its delta, which must already exist on
        /// toFillOut. RequestedBy is replaced only when PerformedBy is non-empty, and then it
        /// carries just a name.
        /// </summary>
        private static void FillOut(APIResourceRequest toFillOut, CommonResourceRequest request)
        {
            toFillOut.CallUniqueId = request.RequestedOnCallId.CadId;
            toFillOut.BelvanixCallId = request.RequestedOnCallId.FusionId;
            toFillOut.RequestingDispatchCenter.Value = request.RequestingDispatchCenter;

            if (!string.IsNullOrEmpty(request.PerformedBy))
            {
                toFillOut.RequestedBy = new APIUser()
                {
                    Name = request.PerformedBy,
                };
            }
            toFillOut.UniqueId = request.RequestId.CadId;
            toFillOut.BelvanixId = request.RequestId.FusionId;
            toFillOut.TimeRequestedUTC = request.TimeRequested.ToUtcDateTime();
        }

        internal static CommonCapabilityRequest ToIncomingCapabilityRequest(this APICapabilityRequest request)
        {
            CommonCapabilityRequest ret = new CommonCapabilityRequest()
            {
                RequestedCapability = request.RequestedCapability,
                RequestedAgency = request.RequestedAgency.Value,
            };
            FillOut(ret, request);
            return ret;
        }

        /// <summary>
        /// Reverse of the method above. Both ids are always built, even when their parts are null,
        /// while PerformedBy and TimeRequested are set only when the API request has them.
        /// </summary>
        private static void FillOut(CommonResourceRequest incoming, APIResourceRequest request)
        {
            incoming.RequestedOnCallId = new CommonId()
            {
                CadId = request.CallUniqueId,
                FusionId = request.BelvanixCallId,
            };
            incoming.RequestingDispatchCenter = request.RequestingDispatchCenter.Value;
            if (request.RequestedBy != null && request.RequestedBy.Name != null)
            {
                incoming.PerformedBy = request.RequestedBy.Name.Value;
            }
            incoming.RequestId = new CommonId()
            {
                CadId = request.UniqueId,
                FusionId = request.BelvanixId,
            };
            // When the request has no time, TimeRequested keeps its default value.
            if (request.TimeRequestedUTC.HasValue)
            {
                incoming.TimeRequested = request.TimeRequestedUTC.Value;
            }
        }
        #endregion REST requests -> normalized requests

        #region normalized responses -> REST Responses
        /// <summary>
        /// Grants carry extra unit and call data and take their own path. Any other response uses
        /// only the shared fields.
        /// </summary>
        internal static APIResourceRequest ToResourceRequest(this CommonResourceRequestResponse response)
        {
            CommonResourceRequestGrant grant = response as CommonResourceRequestGrant;
            if (grant != null)
            {
                return ToResourceRequest(grant);
            }
            return ToResourceRequestBaseLogic(response);
        }

        /// <summary>
        /// RespondedBy is always created with PerformedBy as its name, even when that is null.
        /// RequestId must be non-null.
        /// </summary>
        private static APIResourceRequest ToResourceRequestBaseLogic(CommonResourceRequestResponse response)
        {
            APIResourceRequest ret = new APIResourceRequest()
            {
                UniqueId = response.RequestId.CadId,
                BelvanixId = response.RequestId.FusionId,
                RespondedBy = new APIUser()
                {
                    Name = response.PerformedBy,
                },
                TimeRespondedUTC = response.TimeResponded.ToUtcDateTime(),
            };
            return ret;
        }

        /// <summary>
        /// A granted request becomes a granted notification that holds the responding unit's CAD id
        /// and number, and any other request becomes a plain response. Both then get the request
        /// id, the responder name and the response time.
        /// </summary>
        internal static CommonResourceRequestResponse ToResourceRequestResponse(this APIResourceRequest request)
        {
            CommonResourceRequestResponse ret;
            if (request.IsGranted)
            {
                ret = new FusionAdapterTools.Models.ResourceRequestGrantedNotification()
                {
                    RespondingUnitId = new CommonId()
                    {
                        CadId = request.RespondingUnitUniqueId,
                    },
                    RespondingCommonUnitNumber = request.RespondingUnitNumber,
                };
            }
            else
            {
                ret = new CommonResourceRequestResponse();
            }
            ret.RequestId = new CommonId()
            {
                CadId = request.UniqueId,
                FusionId = request.BelvanixId,
            };
            // The null-conditional gives a null PerformedBy, instead of throwing, when the request
            // has no RespondedBy.
            ret.PerformedBy = request.RespondedBy?.Name;
            ret.TimeResponded = request.TimeRespondedUTC;
            return ret;
        }

        /// <summary>
        /// Adds grant data to the base fields. RespondingUnitId and CallId must be non-null.
        /// IsGranted is set, so ToResourceRequestResponse maps the result back to a granted
        /// notification.
        /// </summary>
        internal static APIResourceRequest ToResourceRequest(this CommonResourceRequestGrant response)
        {
            APIResourceRequest ret = ToResourceRequestBaseLogic(response);
            ret.RespondingUnitUniqueId = response.RespondingUnitId.CadId;
            ret.CallUniqueId = response.CallId.CadId;
            ret.BelvanixCallId = response.CallId.FusionId;
            ret.IsGranted = true;
            return ret;
        }

        #endregion normalized responses -> REST Responses

        /// <summary>
        /// Id must be non-null. Only the CadId is sent, and BelvanixId stays unset.
        /// </summary>
        internal static APICADUnit ToCADUnitFromUnit(this CommonUnit unit)
        {
            APICADUnit ret = new APICADUnit();
            ret = new APICADUnit()
            {
                UniqueId = unit.Id.CadId,
            };

            // Only the current pass runs, so no prior slots are written.
            FillOutCADUnitFromUnitBase(ret, unit);
            return ret;
        }

        /// <summary>
        /// Unit counterpart of FillOutCADCallFromCallBase: writes the current or prior slots of an
        /// existing API unit, whose delta fields must all exist. IsVirtual, UnitNumber and Custom
        /// have no prior slot and are set only on the current pass.
        /// </summary>
        private static void FillOutCADUnitFromUnitBase(APICADUnit ret, CommonUnitBase unit, bool previous = false)
        {
            DeltaFieldSetter<string> setField = GetDeltaFieldSetter<string>(false, previous);
            DeltaFieldSetter<bool?> setBool = GetDeltaFieldSetter<bool?>(false, previous);
            DeltaFieldSetter<DateTime?> setDateTime = GetDeltaFieldSetter<DateTime?>(false, previous);
            DeltaFieldSetter<double?> setDouble = GetDeltaFieldSetter<double?>(false, previous);
            
            if (!previous)
            {
                ret.IsVirtual = unit.IsVirtual;
                ret.UnitNumber = unit.UnitNumber;
                ret.Custom = ConvertToCADFusionAPICustomFields(unit.Custom);
            }

            setField(ret.Agency, unit.Agency);
            setField(ret.Status, unit.Status);
            setDateTime(ret.TimeAtStatusUTC, unit.TimeAtStatus.ToUtcDateTime());
            // A null assigned-call id leaves both assigned-call slots unwritten for this pass,
            // rather than writing nulls into them.
            if(unit.AssignedCallId != null)
            {
                setField(ret.AssignedCallUniqueId, unit.AssignedCallId.CadId);
                setField(ret.AssignedCallBelvanixId, unit.AssignedCallId.FusionId);
            }
            setField(ret.AssignedCallNumber, unit.AssignedCallNumber);
            setField(ret.Description, unit.Description);
            setDouble(ret.Heading, unit.Heading);
            setDouble(ret.Latitude, unit.Latitude);
            setDouble(ret.Longitude, unit.Longitude);
            setDouble(ret.Speed, unit.Speed);
            setDateTime(ret.TimeAtCoordinateUTC, unit.TimeAtCoordinate.ToUtcDateTime());
            setBool(ret.IsSignedOn, unit.IsSignedOn);
            setField(ret.TransportDestination, unit.TransportDestination);
            setField(ret.Zone, unit.Zone);
            setField(ret.Location, unit.Location);
            setField(ret.Station, unit.Station);
            // The common Discipline maps to the API's TypeUnit, the reverse of the mapping in
            // ToUnitUpdateFromCADUnit.
            setField(ret.TypeUnit, unit.Discipline);
        }

        /// <summary>
        /// Builds an API unit from an update, current pass first and prior pass second. Both
        /// CurrentValues and PriorValues must be non-null, because each pass reads its snapshot
        /// directly. A null update yields null.
        /// </summary>
        internal static APICADUnit ToCADUnitFromUnitUpdate(this CommonUnitUpdate update)
        {
            if (update == null)
            {
                return null;
            }
            APICADUnit ret = new APICADUnit();
            if (update.UnitId != null)
            {
                ret.UniqueId = update.UnitId.CadId;
                ret.BelvanixId = update.UnitId.FusionId;
            }
            FillOutCADUnitFromUnitBase(ret, update.CurrentValues);
            FillOutCADUnitFromUnitBase(ret, update.PriorValues, true);
            return ret;
        }

        /// <summary>
        /// Converts to UTC and marks the result with Kind Utc. For example, 10:00 at offset +02:00
        /// becomes 08:00 Utc. A null input returns null, so callers can pass optional times
        /// straight through.
        /// </summary>
        internal static DateTime? ToUtcDateTime(this DateTimeOffset? dateTimeOffset)
        {
            if(dateTimeOffset == null)
            {
                return null;
            }
            return DateTime.SpecifyKind(dateTimeOffset.Value.ToUniversalTime().DateTime, DateTimeKind.Utc);
        }

        /// <summary>
        /// A null dictionary yields an empty custom-field object rather than null, so the API model
        /// always gets one.
        /// </summary>
        private static APICustomFields ConvertToCADFusionAPICustomFields(Dictionary<string, string> existingCustom)
        {
            APICustomFields ret = new APICustomFields();
            if (existingCustom == null)
            {
                return ret;
            }
            foreach (string key in existingCustom.Keys)
            {
                ret.SetField(key, existingCustom[key]);
            }
            return ret;
        }

        /// <summary>
        /// Adds every key of the API custom fields' Source to newCustom, looking each up with an
        /// empty string as the default. existingCustom must be non-null, and Dictionary.Add throws
        /// if newCustom already holds a key.
        /// </summary>
        private static void ConvertToFusionAdapterCustomFields(APICustomFields existingCustom, Dictionary<string, string> newCustom)
        {
            foreach (string key in existingCustom.Source.Keys)
            {
                newCustom.Add(key, existingCustom.TryGetValue(key, "").Value);
            }
        }

        /// <summary>
        /// Copies a notification field for field. Unlike the plain non-incident message below, it
        /// also carries the originating dispatch center.
        /// </summary>
        internal static APINonIncidentNotificationMessage FusionNonIncidentNotificationToNonIncidentNotification(this CommonFusionNonIncidentNotificationMessage fusionMessage)
        {
            return new APINonIncidentNotificationMessage()
            {
                OriginatingDispatchCenter = fusionMessage.OriginatingDispatchCenter,
                MessageContent = fusionMessage.MessageContent,
                MessageSubject = fusionMessage.MessageSubject,
                Agency = fusionMessage.Agency,
                DispatchCenter = fusionMessage.DispatchCenter,
                Address = fusionMessage.Address,
            };
        }

        internal static APINonIncidentMessage FusionNonIncidentMessageToNonIncidentMessage(this CommonFusionNonIncidentMessage fusionMessage)
        {
            return new APINonIncidentMessage()
            {
                MessageContent = fusionMessage.MessageContent,
                MessageSubject = fusionMessage.MessageSubject,
                Agency = fusionMessage.Agency,
                DispatchCenter = fusionMessage.DispatchCenter,
                Address = fusionMessage.Address,
            };
        }

        /// <summary>
        /// ErrorCode maps to Code, and the error time is copied without conversion.
        /// </summary>
        internal static APICADErrorMessage FusionErrorMessageToCADErrorMessage(this CommonFusionErrorMessage fusionMessage)
        {
            return new APICADErrorMessage()
            {
                Description = fusionMessage.Description,
                Code = fusionMessage.ErrorCode,
                ErrorTimeUTC = fusionMessage.ErrorTimeUTC,
            };
        }

        /// <summary>
        /// Wraps the returned API message in a new common message through that model's constructor.
        /// </summary>
        internal static CommonFusionNonIncidentMessageResponse NonIncidentMessageReponseMessageToFusionNonIncidentMessageResponse(this APINonIncidentMessageResponseMessage message)
        {
            return new CommonFusionNonIncidentMessageResponse()
            {
                NonIncidentMessage = new CommonFusionNonIncidentMessage(message.NonIncidentMessage),
            };
        }

        internal static CommonFusionErrorResponseMessage CADErrorReponseMessageToFusionErrorResponseMessage(this APICADErrorResponseMessage message)
        {
            CommonFusionErrorResponseMessage ret = new CommonFusionErrorResponseMessage();
            return ret;
        }

        internal static CommonFusionNonIncidentNotificationMessageResponse NonIncidentNotificationResponseMessageToFusionNonIncidentNotificationMessageResponse(this APINonIncidentNotificationResponseMessage message)
        {
            return new CommonFusionNonIncidentNotificationMessageResponse()
            {
                NonIncidentNotificationMessage = new CommonFusionNonIncidentNotificationMessage(message.NonIncidentNotificationMessage),
            };
        }

        #region interop
        /// <summary>
        /// Builds an incident report from an interop report's three optional lists. It skips any
        /// list that is null and any item whose conversion returns null. Calls go through
        /// ToCallFromCADCall, so each call must meet that method's requirements.
        /// </summary>
        internal static CommonIncidentReport InteropReportToIncidentReport(this APIInteropReport interopReport)
        {
            CommonIncidentReport ret = new CommonIncidentReport();
            if (interopReport.CallReports != null)
            {
                foreach (APIInteropCallReport callReport in interopReport.CallReports)
                {
                    CallSummary callSummary = InteropCallReportToCallSummary(callReport);
                    if (callSummary != null)
                    {
                        ret.CallSummaries.Add(callSummary);
                    }
                }
            }
            if (interopReport.Calls != null)
            {
                foreach (APICADCall cadCall in interopReport.Calls)
                {
                    CommonCall call = ToCallFromCADCall(cadCall);
                    if (call != null)
                    {
                        ret.Calls.Add(call);
                    }
                }
            }
            // Units pass through ToUnitUpdateFromCADUnit and keep only the current snapshot plus
            // the id, so prior values are dropped.
            if (interopReport.Units != null)
            {
                foreach (APICADUnit cadUnit in interopReport.Units)
                {
                    CommonUnitUpdate unitUpdate = ToUnitUpdateFromCADUnit(cadUnit);
                    if (unitUpdate != null)
                    {
                        CommonUnit unit = new CommonUnit(unitUpdate.CurrentValues, null, null);
                        unit.Id = unitUpdate.UnitId;
                        ret.Units.Add(unit);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies the unit's milestone times, with EnrouteUTC mapped to EnRouteUTC. UnitTransports
        /// is iterated without a check, so it must be non-null, and null entries in it are skipped.
        /// </summary>
        internal static UnitResponseTimes InteropUnitResponseToUnitResponseTimes(this APIInteropUnitResponse interopUnitResponse)
        {
            if (interopUnitResponse == null)
            {
                return null;
            }

            UnitResponseTimes unitResponseTimes = new UnitResponseTimes();
            unitResponseTimes.UnitNumber = interopUnitResponse.UnitNumber;
            unitResponseTimes.Agency = interopUnitResponse.Agency;
            unitResponseTimes.AssignedUTC = interopUnitResponse.AssignedUTC;
            unitResponseTimes.DispatchedUTC = interopUnitResponse.DispatchedUTC;
            unitResponseTimes.EnRouteUTC = interopUnitResponse.EnrouteUTC;
            unitResponseTimes.AtSceneUTC = interopUnitResponse.AtSceneUTC;
            unitResponseTimes.AtPatientUTC = interopUnitResponse.AtPatientUTC;
            unitResponseTimes.TimeLeftSceneUTC = interopUnitResponse.TimeLeftSceneUTC;
            unitResponseTimes.UnassignedUTC = interopUnitResponse.UnassignedUTC;
            unitResponseTimes.InServiceUTC = interopUnitResponse.InServiceUTC;
            unitResponseTimes.AtStationUTC = interopUnitResponse.AtStationUTC;

            foreach (APIInteropUnitTransport interopUnitTransport in interopUnitResponse.UnitTransports)
            {
                CommonUnitTransport unitTransport = InteropUnitTransportToUnitTransport(interopUnitTransport);
                if (unitTransport != null)
                {
                    unitResponseTimes.UnitTransports.Add(unitTransport);
                }
            }
            return unitResponseTimes;
        }

        /// <summary>
        /// Null gives null. Otherwise the transport times and destination are copied as they are.
        /// </summary>
        internal static CommonUnitTransport InteropUnitTransportToUnitTransport(this APIInteropUnitTransport interopUnitTransport)
        {
            if (interopUnitTransport == null)
            {
                return null;
            }

            return new CommonUnitTransport()
            {
                TransportingUTC = interopUnitTransport.TransportingUTC,
                AtDestinationUTC = interopUnitTransport.AtDestinationUTC,
                TransportDestination = interopUnitTransport.TransportDestination,
            };
        }

        /// <summary>
        /// Null gives null. Otherwise the call's milestone times are copied straight across.
        /// </summary>
        internal static CallResponseTimes InteropCallResponseToCallResponseTimes(this APIInteropCallResponse interopCallResponse)
        {
            if (interopCallResponse == null)
            {
                return null;
            }

            return new CallResponseTimes()
            {
                SentUTC = interopCallResponse.SentUTC,
                SystemAcceptedUTC = interopCallResponse.SystemAcceptedUTC,
                HumanAcknowledgedUTC = interopCallResponse.HumanAcknowledgedUTC,
                DispatchedUTC = interopCallResponse.DispatchedUTC,
                EnrouteUTC = interopCallResponse.EnrouteUTC,
                ArrivedUTC = interopCallResponse.ArrivedUTC,
                AtSceneUTC = interopCallResponse.AtSceneUTC,
                TransportingUTC = interopCallResponse.TransportingUTC,
                AtDestinationUTC = interopCallResponse.AtDestinationUTC,
                ClearedUTC = interopCallResponse.ClearedUTC,
                ClosedUTC = interopCallResponse.ClosedUTC,
            };
        }

        /// <summary>
        /// Builds a call summary, and a null CallResponse gives null CallResponseTimes.
        /// UnitResponses must be non-null, and null entries in it are skipped.
        /// </summary>
        internal static CallSummary InteropCallReportToCallSummary(this APIInteropCallReport interopCallReport)
        {
            if (interopCallReport == null)
            {
                return null;
            }

            CallSummary callSummary = new CallSummary();
            callSummary.Agency = interopCallReport.Agency;
            callSummary.CallNumber = interopCallReport.CallNumber;
            callSummary.DispatchCenter = interopCallReport.DispatchCenter;
            callSummary.CallResponseTimes = InteropCallResponseToCallResponseTimes(interopCallReport.CallResponse);
            foreach (APIInteropUnitResponse interopUnitResponse in interopCallReport.UnitResponses)
            {
                UnitResponseTimes unitResponseTimes = InteropUnitResponseToUnitResponseTimes(interopUnitResponse);
                if (unitResponseTimes != null)
                {
                    callSummary.UnitResponseTimes.Add(unitResponseTimes);
                }
            }
            return callSummary;
        }

        /// <summary>
        /// The API type has only a discipline, which fills both Name and Discipline.
        /// </summary>
        internal static CommonUnitType InteropUnitTypeToUnitType(this APIInteropUnitType interopUnitType)
        {
            if (interopUnitType == null)
            {
                return null;
            }

            return new CommonUnitType()
            {
                Name = interopUnitType.Discipline,
                Discipline = interopUnitType.Discipline,
            };
        }

        /// <summary>
        /// Null gives null. Otherwise the dispatch center's name comes from its DispatchCenter
        /// field.
        /// </summary>
        internal static CommonDispatchCenter InteropDispatchCenterToDispatchCenter(this APIInteropDispatchCenter interopDispatchCenter)
        {
            if (interopDispatchCenter == null)
            {
                return null;
            }

            return new CommonDispatchCenter()
            {
                Name = interopDispatchCenter.DispatchCenter,
                TimeZone = interopDispatchCenter.TimeZone,
                Description = interopDispatchCenter.Description,
            };
        }

        /// <summary>
        /// Null gives null. Otherwise the agency's name comes from its Agency field and the other
        /// fields copy directly.
        /// </summary>
        internal static CommonAgency InteropAgencyToAgency(this APIInteropAgency interopAgency)
        {
            if (interopAgency == null)
            {
                return null;
            }

            return new CommonAgency()
            {
                Name = interopAgency.Agency,
                IsFireDepartment = interopAgency.IsFireDepartment,
                FDID = interopAgency.FDID,
                Description = interopAgency.Description,
            };
        }

        /// <summary>
        /// Null gives null. Otherwise the destination's name comes from its TransportDestination
        /// field and the address and coordinates copy directly.
        /// </summary>
        internal static CommonTransportDestination InteropTransportDestinationToTransportDestination(this APIInteropTransportDestination interopTransportDestination)
        {
            if (interopTransportDestination == null)
            {
                return null;
            }

            return new CommonTransportDestination()
            {
                Name = interopTransportDestination.TransportDestination,
                Address = interopTransportDestination.Address,
                City = interopTransportDestination.City,
                County = interopTransportDestination.County,
                State = interopTransportDestination.State,
                Country = interopTransportDestination.Country,
                Zipcode = interopTransportDestination.Zipcode,
                Latitude = interopTransportDestination.Latitude,
                Longitude = interopTransportDestination.Longitude,
            };
        }
        #endregion interop

        #endregion internal Conversion methods
    }
}
