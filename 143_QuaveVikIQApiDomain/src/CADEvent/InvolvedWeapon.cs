/*
 * Describes one weapon in an incident by its serial number, make, caliber and supplement type, all
 * as text.
 */
namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class InvolvedWeapon
    {
        public string SerialNumber { get; set; }
        public string Make { get; set; }
        public string Caliber { get; set; }
        public string IncidentSupplementWeaponType { get; set; }
    }
}
