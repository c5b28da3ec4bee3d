/*
 * Minimal creation-only audit record: the creating user's code and the creation timestamp, with no
 * modification fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

#nullable disable
namespace SharedKernel.Global.Entities
{
    public class Creation
    {
        #region Properties

        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }

        #endregion Properties
    }
}
