/*
 * Models a call and edits its comments. CallBase holds the call's plain fields and a
 * case-insensitive Custom map, and its copy constructor gives the new instance its own Id objects
 * and its own Custom dictionary. Call adds an Id, comments and the initiating interface. It can be
 * built empty, from a CallBase, from another Call, or from a CallUpdate's current values.
 * AddOrUpdateComment finds a comment by CadId or appends a new one, then copies in only the
 * non-null values it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace FusionAdapterTools.Models
{
    public class CallBase
    {
        public CallBase()
        {
            // Keys are ordinal and case-insensitive, so "Unit" and "UNIT" name the same entry.
            Custom = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public string ANI { get; set; }
        public string ALI { get; set; }
        public string PhoneType { get; set; }
        public string AlarmLevel { get; set; }
        public string CallNumber { get; set; }
        public int? CallNumberCharsHighlighted { get; set; }
        public string DispatchCenter { get; set; }
        public string Discipline { get; set; }
        public string Agency { get; set; }
        public string Nature { get; set; }
        public string Priority { get; set; }
        public string Address { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string ApartmentNumber { get; set; }
        public string BuildingNumber { get; set; }
        public string City { get; set; }
        public string Location { get; set; }
        public string LocationHazard { get; set; }
        public string LocationNote { get; set; }
        public string CrossStreet { get; set; }
        public string MileMarker { get; set; }
        public string NearestIntersection { get; set; }
        public string Zone { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public string RadioChannel { get; set; }
        public string CallerName { get; set; }
        public string AlternateContact { get; set; }
        public string CallerPhone { get; set; }
        public string CallerAddress { get; set; }
        public string CallTakerName { get; set; }
        public Id CallTakerId { get; set; }
        public Id CallTakerWorkstationId { get; set; }
        public string Disposition { get; set; }
        public bool? IsOpen { get; set; }
        public DateTimeOffset? TimeIncident { get; set; }
        public DateTimeOffset? TimeCreated { get; set; }
        public DateTimeOffset? TimeHumanAcknowledged { get; set; }
        public DateTimeOffset? TimeClosed { get; set; }
        public DateTimeOffset? TimeReopened { get; set; }
        public string AcknowledgedByName { get; set; }
        public Id AcknowledgedById { get; set; }
        public Id AcknowledgedByWorkstationId { get; set; }
        public string OriginatingDispatchCenter { get; set; }
        public Dictionary<string, string> Custom { get; private set; }
        public string CallFamilyId { get; set; }

        /// <summary>
        /// A null other throws ArgumentNullException before any field is read. The Id properties
        /// are rebuilt with new Id(...) rather than assigned, so the copy holds its own Id
        /// instances.
        /// </summary>
        public CallBase(CallBase other)
            : this()
        {
            if (other == null)
                throw new ArgumentNullException("other");

            ANI = other.ANI;
            ALI = other.ALI;
            PhoneType = other.PhoneType;
            AlarmLevel = other.AlarmLevel;
            CallNumber = other.CallNumber;
            CallNumberCharsHighlighted = other.CallNumberCharsHighlighted;
            DispatchCenter = other.DispatchCenter;
            Discipline = other.Discipline;
            Agency = other.Agency;
            Nature = other.Nature;
            Priority = other.Priority;
            Address = other.Address;
            State = other.State;
            Zip = other.Zip;
            ApartmentNumber = other.ApartmentNumber;
            BuildingNumber = other.BuildingNumber;
            City = other.City;
            Location = other.Location;
            LocationHazard = other.LocationHazard;
            LocationNote = other.LocationNote;
            CrossStreet = other.CrossStreet;
            MileMarker = other.MileMarker;
            NearestIntersection = other.NearestIntersection;
            Zone = other.Zone;
            Latitude = other.Latitude;
            Longitude = other.Longitude;
            RadioChannel = other.RadioChannel;
            CallerName = other.CallerName;
            AlternateContact = other.AlternateContact;
            CallerPhone = other.CallerPhone;
            CallerAddress = other.CallerAddress;
            CallTakerName = other.CallTakerName;
            CallTakerId = new Id(other.CallTakerId);
            CallTakerWorkstationId = new Id(other.CallTakerWorkstationId);
            Disposition = other.Disposition;
            IsOpen = other.IsOpen;
            TimeIncident = other.TimeIncident;
            TimeCreated = other.TimeCreated;
            TimeHumanAcknowledged = other.TimeHumanAcknowledged;
            TimeClosed = other.TimeClosed;
            TimeReopened = other.TimeReopened;
            OriginatingDispatchCenter = other.OriginatingDispatchCenter;
            AcknowledgedByName = other.AcknowledgedByName;
            AcknowledgedById = new Id(other.AcknowledgedById);
            AcknowledgedByWorkstationId = new Id(other.AcknowledgedByWorkstationId);
            CallFamilyId = other.CallFamilyId;

            // Entries go into the dictionary that this() created, so later edits to either call's
            // Custom leave the other unchanged.
            if (other.Custom != null)
            {
                foreach (var kvp in other.Custom)
                    Custom[kvp.Key] = kvp.Value;
            }
        }
    }

    public class Call
        : CallBase
        , IHaveInitiatingInterface
    {
        private IEnumerable<Comment> m_comments;

        /// <summary>
        /// Newtonsoft.Json calls this constructor when deserializing, taking cadId and fusionId
        /// from the matching JSON properties.
        /// </summary>
        [JsonConstructor]
        public Call(string cadId = null, string fusionId = null)
        {
            Id = new Id { CadId = cadId, FusionId = fusionId };
            m_comments = new List<Comment>();
        }

        /// <summary>
        /// Takes the call fields from other but starts with an empty Id and no comments; a null
        /// other already throws in the base constructor.
        /// </summary>
        public Call(CallBase other)
            : base(other)
        {
            Id = new Id();
            m_comments = new List<Comment>();

            if (other == null)
                throw new ArgumentNullException("other");
        }

        /// <summary>
        /// ToArray gives this call its own sequence, so adding comments to one call doesn't change
        /// the other, though both hold the same Comment objects.
        /// </summary>
        public Call(Call other)
            : this((CallBase)other)
        {
            Id = new Id(other.Id);

            if (other.Comments!=null)
                Comments = other.Comments.ToArray();

            TransactionInitiatingInterface = other.TransactionInitiatingInterface;
        }

        /// <summary>
        /// A null update, or one whose CurrentValues is null, makes the base constructor throw
        /// ArgumentNullException. Each comment update becomes a Comment built from its
        /// CurrentValues, with no CadId or FusionId.
        /// </summary>
        public Call(CallUpdate update)
            : this(update != null ? update.CurrentValues : null)
        {
            Id = new Id();

            if (update == null)
                return;

            Id = new Id(update.CallId);

            Comments = update.CommentUpdates.Select(commentUpdate => new Comment(commentUpdate.CurrentValues)).ToArray();

            TransactionInitiatingInterface = update.TransactionInitiatingInterface;
        }

        public Id Id { get; set; }

        /// <summary>
        /// Never returns null: a null backing field, which the setter allows, reads as an empty
        /// sequence.
        /// </summary>
        public IEnumerable<Comment> Comments
        {
            get { return m_comments ?? Enumerable.Empty<Comment>(); }
            set { m_comments = value; }
        }

        /// <summary>
        /// Settable only inside this assembly; the constructors that take a Call or a CallUpdate
        /// carry it across.
        /// </summary>
        public string TransactionInitiatingInterface { get; internal set; }

        /// <summary>
        /// Copies comment's values instead of storing it. The lookup uses comment.Id.CadId, the
        /// time goes through Conversion.ToUtcDateTime when present, and a newly added comment gets
        /// no FusionId.
        /// </summary>
        public Comment AddOrUpdateComment(Comment comment)
        {
            var commentTime = comment.CommentTime.HasValue ? Conversion.ToUtcDateTime(comment.CommentTime) : null;

            return AddOrUpdateComment(
                comment.Id.CadId,
                comment.Agency,
                comment.Text,
                commentTime,
                comment.AuthorName,
                comment.AuthorId,
                comment.AuthorWorkstationId
            );
        }

        /// <summary>
        /// Uses the first comment whose Id.CadId equals id and appends new Comment(id) when none
        /// matches; a null id always appends. Only non-null arguments overwrite: for an existing
        /// comment "7" with Text "a", a call with id "7", text null and agency "X" keeps Text "a"
        /// and sets Agency to "X".
        /// </summary>
        public Comment AddOrUpdateComment(string id, string agency, string text, DateTime? commentTime, string authorName, Id authorId, Id authorWorkstationId)
        {
            Comment comment = null;

            if (id != null)
            {
                comment = Comments.FirstOrDefault(x => x.Id != null && x.Id.CadId == id);
                // Concat builds a new lazy sequence over the old one plus the new comment, so
                // m_comments stops being a List. The array holds the instance that is filled in
                // below and returned.
                if (comment == null)
                    m_comments = Comments.Concat(new[] {comment = new Comment(id)});
            }
            else
            {
                m_comments = Comments.Concat(new[] {comment = new Comment(id)});
            }

            if (text != null)
                comment.Text = text;
            // When given, the DateTime converts implicitly to the DateTimeOffset? property.
            if (commentTime != null)
                comment.CommentTime = commentTime;
            if (agency != null)
                comment.Agency = agency;
            if (authorName != null)
                comment.AuthorName = authorName;
            if (authorId != null)
                comment.AuthorId = authorId;
            if (authorWorkstationId != null)
                comment.AuthorWorkstationId = authorWorkstationId;

            return comment;
        }
    }
}
