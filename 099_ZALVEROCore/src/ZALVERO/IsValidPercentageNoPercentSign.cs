/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using System.Windows.Controls;

namespace ZALVERO
{    
    public class IsValidPercentageNoPercentSign
    {

        public IsValidPercentageNoPercentSign()
        {

        }
    }
}
