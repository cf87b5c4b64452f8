using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// ComputedTime, OverTime and StraightTime are text, so nothing here adds them, and they must
    /// be parsed before any arithmetic.
    /// </summary>
    public class JailTransport
    {
        /// <summary> Total amount of overtime and straight time to bill for a prisoner's transport.</summary>
        public string ComputedTime { get; set; }

        /// <summary> Where the prisoner was last transported to. </summary>
        public string Destination { get; set; }

        /// <summary> The officer last editor of this record. </summary>
        public string EditedBy { get; set; }

        /// <summary> The Destination where this data was last editor. </summary>
        public string EditedLocation { get; set; }

        /// <summary> The officer initiating this record. </summary>
        public string EnteredBy { get; set; }

        /// <summary> The destination that initiated this record. </summary>
        public string EnteredLocation { get; set; }

        /// <summary> Reason of prisoner transport. </summary>
        public string HowTransported { get; set; }

        /// <summary> Total miles traveled to this prisoner last transported to. </summary>
        public int? Miles { get; set; }

        /// <summary>
        /// This is a whole number, so a fractional per-mile rate cannot be held. Mileage cost is
        /// not computed here.
        /// </summary>
        public int? MilesRate { get; set; }

        /// <summary> How many person involved. </summary>
        public int? NumberOfPersons { get; set; }

        /// <summary> Identifier of the officer performing the Transport.</summary>
        public string OfficerIdentification { get; set; }

        /// <summary> 'Name of the officer doing the Transport.</summary>
        public string OfficerName { get; set; }

        /// <summary> Other cost of this transport of the prisoner. </summary>
        public decimal? OtherCosts { get; set; }

        /// <summary> Other cost description/category </summary>
        public string OtherCostsDescription { get; set; }

        /// <summary> Total amount of over time, provided hourly rate and number of hours this transport took place. </summary>
        public string OverTime { get; set; }

        /// <summary>
        /// RateType is free text, and no rate table is applied in this class.
        /// </summary>
        public string RateType { get; set; }

        /// <summary> The shift this prisoner was transported</summary>
        public string Shift { get; set; }

        /// <summary> The code used for runs into jail, corrections or transports from corrections to medical or Court.</summary>
        public string Source { get; set; }

        /// <summary> Total amount of straight time this transport cost.</summary>
        public string StraightTime { get; set; }

        /// <summary> The code value for how the last prisoner was transported.</summary>
        /// <example>Car, bus or van.</example>
        public string TransportationType { get; set; }


        /// <summary>
        /// Pick-up and drop-off times are independent, so a drop-off before pick-up is not
        /// rejected.
        /// </summary>
        public DateTimeOffset? PickUpTime { get; set; }
        public DateTimeOffset? DropOffTime { get; set; }
        public string TransportDetails { get; set; }
        public string TransportUnit { get; set; }
        public string PickupLocation { get; set; }
        /// <summary>
        /// This is a second officer, kept beside OfficerName and OfficerIdentification with no link
        /// between them.
        /// </summary>
        public string OfficerName2 { get; set; }
        public string OfficerIdentification2 { get; set; }
    }
}
