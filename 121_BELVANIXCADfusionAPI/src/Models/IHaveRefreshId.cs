/*
 * Marks a type that carries a settable refresh id string.
 */
namespace BELVANIX.CADfusion.API.Models
{
    public interface IHaveRefreshId
    {
        string RefreshId { get; set; }
    }
}
