using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FusionAdapterTools.Models
{
    /// <summary>
    /// Field values of a unit. Used both as a full unit and as the current and prior halves of an
    /// update.
    /// </summary>
    public class UnitBase
    {
        public UnitBase()
        {
            // Custom keys compare without case, so "Foo" and "foo" are one entry.
            Custom = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A null source leaves every field unset and Custom empty.
        /// </summary>
        public UnitBase(UnitBase other) : this()
        {
            if (other == null)
            {
                return;
            }

            Agency = other.Agency;
            UnitNumber = other.UnitNumber;
            Status = other.Status;
            TimeAtStatus = other.TimeAtStatus;
            Zone = other.Zone;
            TransportDestination = other.TransportDestination;
            Description = other.Description;
            Location = other.Location;
            Station = other.Station;
            Discipline = other.Discipline;
            Latitude = other.Latitude;
            Longitude = other.Longitude;
            Heading = other.Heading;
            Speed = other.Speed;
            TimeAtCoordinate = other.TimeAtCoordinate;
            AssignedCallId = other.AssignedCallId;
            AssignedCallNumber = other.AssignedCallNumber;
            IsSignedOn = other.IsSignedOn;
            IsVirtual = other.IsVirtual;
            // Custom gets its own dictionary, so edits to the copy do not reach the source.
            Custom = other.Custom.ToDictionary(pair => pair.Key, pair => pair.Value, StringComparer.OrdinalIgnoreCase);
        }

        public String Agency { get; set; }

        public String UnitNumber { get; set; }

        /// <summary>
        /// When CAD is not connected to Fusion, then this
        /// value should be populated by the last status
        /// that CAD came across - We need to make sure we
        /// capture and send the value that was in the CAD system
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// When CAD is not connected to Fusion, then this
        /// value should be populated by the last time status
        /// that CAD came across - We need to make sure we
        /// capture and send the value that was in the CAD system
        /// </summary>
        public DateTimeOffset? TimeAtStatus { get; set; }

        public String Zone { get; set; }

        /// <summary>
        /// When CAD is not connected to Fusion, then this
        /// value should be populated by the last transport destination
        /// that CAD came across - We need to make sure we
        /// capture and send the value that was in the CAD system
        /// </summary>
        public String TransportDestination { get; set; }

        public String Description { get; set; }

        /// <summary>
        /// When CAD is not connected to Fusion, then this
        /// value should be populated by the last known location JSON
        /// that CAD came across - We need to make sure we
        /// capture and send the value that was in the CAD system
        /// </summary>
        public String Location { get; set; }

        public String Station { get; set; }

        public String Discipline { get; set; }


        /// <summary>
        /// When CAD is not connected to Fusion, then this
        /// value should be populated by the last known latitude
        /// that CAD came across - We need to make sure we
        /// capture and send the value that was in the CAD system
        /// </summary>
        public Double? Latitude { get; set; }

        /// <summary>
        /// When CAD is not connected to Fusion, then this
        /// value should be populated by the last known longitude
        /// that CAD came across - We need to make sure we
        /// capture and send the value that was in the CAD system
        /// </summary>
        public Double? Longitude { get; set; }

        /// <summary>
        /// When CAD is not connected to Fusion, then this
        /// value should be populated by the last known heading
        /// that CAD came across - We need to make sure we
        /// capture and send the value that was in the CAD system
        /// </summary>
        public Double? Heading { get; set; }

        /// <summary>
        /// When CAD is not connected to Fusion, then this
        /// value should be populated by the last known speed
        /// that CAD came across - We need to make sure we
        /// capture and send the value that was in the CAD system
        /// </summary>
        public Double? Speed { get; set; }

        /// <summary>
        /// When CAD is not connected to Fusion, then this
        /// value should be populated by the last known time
        /// of coordinate that CAD came across - We need to
        /// make sure we capture and send the value that was
        /// in the CAD system
        /// </summary>
        public DateTimeOffset? TimeAtCoordinate { get; set; }

        public Id AssignedCallId { get; set; }

        public string AssignedCallNumber { get; set; }

        public Boolean? IsSignedOn { get; set; }

        public Boolean? IsVirtual { get; set; }

        public Dictionary<string, string> Custom { get; private set; }
    }

    /// <summary>
    /// Unit values plus identity and the interface that started the transaction.
    /// </summary>
    public class Unit : UnitBase, IHaveInitiatingInterface
    {
        /// <summary>
        /// Json.NET builds units through this constructor, filling the two id parts from the JSON.
        /// </summary>
        [JsonConstructor]
        public Unit(string cadId = null, string fusionId = null)
        {
            Id = new Id()
            {
                CadId = cadId,
                FusionId = fusionId
            };
        }

        /// <summary>
        /// Field values come from other, but identity comes only from the arguments.
        /// TransactionInitiatingInterface stays unset.
        /// </summary>
        public Unit(UnitBase other, string cadId = null, string fusionId = null) : base(other)
        {
            Id = new Id()
            {
                CadId = cadId,
                FusionId = fusionId
            };
        }

        /// <summary>
        /// The Id is rebuilt rather than shared. If other or its Id is null, Id stays null.
        /// </summary>
        public Unit(Unit other) : base(other)
        {
            if (other == null)
            {
                return;
            }

            TransactionInitiatingInterface = other.TransactionInitiatingInterface;

            if (other.Id == null)
            {
                return;
            }

            Id = new Id()
            {
                CadId = other.Id.CadId,
                FusionId = other.Id.FusionId
            };
        }

        /// <summary>
        /// Binds to the UnitBase constructor. A null update gives an empty unit whose Id has both
        /// parts null.
        /// </summary>
        public Unit(UnitUpdate update) : this(update?.CurrentValues)
        {
            if (update == null)
            {
                return;
            }

            Id = new Id(update.UnitId);
            TransactionInitiatingInterface = update.TransactionInitiatingInterface;
        }

        public Id Id { get; set; }

        /// <summary>
        /// Only this assembly can set it; the copy and update constructors do.
        /// </summary>
        public string TransactionInitiatingInterface { get; internal set; }

        /// <summary>
        /// Tries the CAD id part, then the Fusion id part, then the call number. The number is the
        /// fallback when either side has no Id or the parts differ.
        /// </summary>
        public bool IsAssignedToCall(Call call)
        {
            if (call == null)
            {
                return false;
            }

            if (AssignedCallId != null && call.Id != null)
            {
                if (AssignedCallId.CadId != null && AssignedCallId.CadId == call.Id.CadId)
                {
                    return true;
                }

                if (AssignedCallId.FusionId != null && AssignedCallId.FusionId == call.Id.FusionId)
                {
                    return true;
                }
            }

            return AssignedCallNumber != null && AssignedCallNumber == call.CallNumber;
        }
    }

    /// <summary>
    /// Identity of a unit with its values before and after a change. The two flags below classify
    /// the change.
    /// </summary>
    public class UnitUpdate : IHaveInitiatingInterface
    {
        [JsonConstructor]
        public UnitUpdate(string cadId = null, string fusionId = null)
        {
            UnitId = new Id()
            {
                CadId = cadId,
                FusionId = fusionId
            };

            // Both halves start empty so a new update never has null values. Deserialized ones
            // may, and the flags allow for that.
            CurrentValues = new UnitBase();
            PriorValues = new UnitBase();
        }

        public Id UnitId { get; set; }

        public UnitBase CurrentValues { get; set; }

        public UnitBase PriorValues { get; set; }

        /// <summary>
        /// True when heading, latitude, longitude, speed or coordinate time differ; with no prior
        /// values, when any is set. Example: prior latitude 40.1, current 40.2 gives true.
        /// </summary>
        public Boolean IsAvlUpdate
        {
            get
            {
                if (CurrentValues == null)
                {
                    return false;
                }

                if (PriorValues == null)
                {
                    return CurrentValues.Heading != null ||
                        CurrentValues.Latitude != null ||
                        CurrentValues.Longitude != null ||
                        CurrentValues.Speed != null ||
                        CurrentValues.TimeAtCoordinate != null;
                }

                return CurrentValues.Heading != PriorValues.Heading ||
                    CurrentValues.Latitude != PriorValues.Latitude ||
                    CurrentValues.Longitude != PriorValues.Longitude ||
                    CurrentValues.Speed != PriorValues.Speed ||
                    CurrentValues.TimeAtCoordinate != PriorValues.TimeAtCoordinate;
            }
        }

        /// <summary>
        /// Example: only Latitude changes, so IsAvlUpdate is true and this is false. Adding a
        /// Status change makes both true.
        /// </summary>
        public Boolean IsCadUpdate
        {
            get
            {
                if (CurrentValues == null)
                {
                    return false;
                }

                if (PriorValues == null)
                {
                    return true;
                }

                // An update that is not a position change counts as a CAD update, even if nothing
                // else differs.
                if (!IsAvlUpdate)
                {
                    return true;
                }

                // Reached only for position changes. Discipline, AssignedCallNumber and Custom are
                // not compared, so they alone do not make this true.
                if (CurrentValues.Agency != PriorValues.Agency)
                {
                    return true;
                }

                if (CurrentValues.Description != PriorValues.Description)
                {
                    return true;
                }

                if (CurrentValues.IsSignedOn != PriorValues.IsSignedOn)
                {
                    return true;
                }

                if (CurrentValues.Status != PriorValues.Status)
                {
                    return true;
                }

                if (CurrentValues.TimeAtStatus != PriorValues.TimeAtStatus)
                {
                    return true;
                }

                if (CurrentValues.TransportDestination != PriorValues.TransportDestination)
                {
                    return true;
                }

                if (CurrentValues.UnitNumber != PriorValues.UnitNumber)
                {
                    return true;
                }

                if (CurrentValues.Zone != PriorValues.Zone)
                {
                    return true;
                }

                if (CurrentValues.Location != PriorValues.Location)
                {
                    return true;
                }

                if (CurrentValues.Station != PriorValues.Station)
                {
                    return true;
                }

                if (CurrentValues.IsVirtual != PriorValues.IsVirtual)
                {
                    return true;
                }

                // A missing assignment is compared as a new Id, so a null on either side does not
                // throw.
                var priorAssignment = PriorValues.AssignedCallId;

                var testAssignment = CurrentValues.AssignedCallId;

                if (priorAssignment == null)
                {
                    priorAssignment = new Id();
                }

                if (testAssignment == null)
                {
                    testAssignment = new Id();
                }

                if (priorAssignment.FusionId != testAssignment.FusionId)
                {
                    return true;
                }

                if (priorAssignment.CadId != testAssignment.CadId)
                {
                    return true;
                }

                return false;
            }
        }

        public string TransactionInitiatingInterface { get; internal set; }
    }
}
