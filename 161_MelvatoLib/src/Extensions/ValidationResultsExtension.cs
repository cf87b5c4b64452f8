/*
 * Joins validation results into one message, each result's string form followed by a space and a
 * newline. An empty list gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Lib.Extensions
{
    public static class ValidationResultsExtension
    {
        public static string CreateMessage(this List<ValidationResult> results)
        {
#pragma warning disable CA1062 // Validate arguments of public methods
            return results.Aggregate(string.Empty, 
                (x, y) => x + y + " " + Environment.NewLine);
#pragma warning restore CA1062 // Validate arguments of public methods
        }
    }
}
