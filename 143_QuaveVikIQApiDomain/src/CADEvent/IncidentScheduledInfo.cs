using System;
using System.Collections.Generic;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class IncidentScheduledInfo
    {
        //
        // Summary:
        //     Authorization Number for the Call
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string AuthorizationNumber { get; set; }
        //
        // Summary:
        //     Sequence number of the trip of which this call is part of.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public int? CallSequence { get; set; }
        //
        // Summary:
        //     Status of the call
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string CallStatus { get; set; }
        //
        // Summary:
        //     Name of the operator who took the call
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string CallTakingPerformedBy { get; set; }
        //
        // Summary:
        //     Number of escorts needed for the patient transport
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Escort { get; set; }
        //
        // Summary:
        //     Does or do the need for a nurse
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedNurse { get; set; }
        //
        // Summary:
        //     Does or do they need a doctor
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedPhysician { get; set; }
        //
        // Summary:
        //     ID of the other call that is part of the return trip of the trip this call is
        //     part of
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public int? LegGroupID { get; set; }
        //
        // Summary:
        //     Sequence order of the leg
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public int? LegNumber { get; set; }
        //
        // Summary:
        //     The name of the person this call is scheduled for
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public PersonName PersonName { get; set; }
        //
        // Summary:
        //     Does the patient need an EKG monitor(s) to be available on the vehicle
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedEKG { get; set; }
        //
        // Summary:
        //     Does the patient need any family member's to be able to bring along
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedFamilyRider { get; set; }
        //
        // Summary:
        //     Does the ambulance they are requesting need to have a "front seat" and cannot
        //     be restrained in the "back of the unit"
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedFrontSeatOnly { get; set; }
        //
        // Summary:
        //     Does the patient need an IV available on the unit
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedIV { get; set; }
        //
        // Summary:
        //     Mobile radio installed in vehicle
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedMobile { get; set; }
        //
        // Summary:
        //     Does the patient need an oxygen tank available on the unit
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedOxygen { get; set; }
        //
        // Summary:
        //     Does the patient need a paramedic present on the unit
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedParamedic { get; set; }
        //
        // Summary:
        //     Does the patient need a portable cot available on the unit
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedPortACot { get; set; }
        //
        // Summary:
        //     Does the patient need a restraint device available on the unit
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedRestraint { get; set; }
        //
        // Summary:
        //     Does the patient need a stretcher while being transported
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedStretcher { get; set; }
        //
        // Summary:
        //     Does the patient need a suction device available on the unit
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedSuction { get; set; }
        //
        // Summary:
        //     Rather or not a patient's wheelchair will need to be taken with the unit when
        //     doing so patent transports
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? NeedWheelChair { get; set; }
        //
        // Summary:
        //     Patient data
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string PatientData { get; set; }
        //
        // Summary:
        //     Patient's primary doctor
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Physician { get; set; }
        //
        // Summary:
        //     Name of the primary doctor that referred the service
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ReferringPhysician { get; set; }
        //
        // Summary:
        //     List of special equipment to take with the unit
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string SpecialEquipment { get; set; }
        //
        // Summary:
        //     The date and time specified in which to connect the call to the transport schedule
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeAdvancedSchedule { get; set; }
        //
        // Summary:
        //     The date and time the patent is scheduled to be somewhere
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeAppointment { get; set; }
        //
        // Summary:
        //     The date and time the call was taken
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeCallTaken { get; set; }
        //
        // Summary:
        //     The specific time the transport unit was promised to be at the pick-up location
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimePickupPromised { get; set; }
        //
        // Summary:
        //     The specific time the caller requested the transport to at the pick-up location
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimePickupRequested { get; set; }
        //
        // Summary:
        //     The specific time the patient is to return
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeReturn { get; set; }
        //
        // Summary:
        //     A flag determining if the patient is to wait for the return trip
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? WaitAndReturn { get; set; }
        //
        // Summary:
        //     A flag to determine when this transport is the last transport of the day, to
        //     alert call takers to make a final check for patients returning
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? WarnOnLastCall { get; set; }
    }
}
