/*
 * Plain data holder for an agency's name, description, FDID and nullable fire-department flag.
 */
using System;

namespace FusionAdapterTools.Models
{
    public class Agency
    {
        public String Name { get; set; }
        public bool? IsFireDepartment { get; set; }
        public string FDID { get; set; }
        public string Description { get; set; }
    }
}
