/*
 * Names one crew member and that person's position as two strings.
 */
namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class VehiclePersonnel
    {
        public string Name { get; set; }
        public string Position { get; set; }
    }
}
