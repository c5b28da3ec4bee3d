/*
 * Describes a project with optional names, closed flag, manager code and MDT. Every column except
 * ProjectCode is nullable.
 */
using System;

namespace DAL.PMS.Entities
{
    public class Project   
    {
        public int ProjectCode { get; set; }

        public string? Name { get; set; }

        public string? Arabic_Name { get; set; }

        public bool? Closed { get; set; }

        public int? ManagerCode { get; set; }

        public DateTime? MDT { get; set; }
    }
}
