/*
 * Records one employee's assignment to an orientation: whether and when it was closed, the
 * employee's note, the last reminder time and the window during which the orientation is
 * displayed.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities.Orientations;

using System;

public class EmployeeOrientation
{
    public int EmployeOrientationCode { get; set; }

    public int OrientationCode { get; set; }

    public int EmployeCode { get; set; }

    public bool Closed { get; set; }

    public DateTime? ClosedDate { get; set; }

    public string? EmployeNote { get; set; }

    public DateTime? LastRemindTime { get; set; }

    public DateTime? DisplayOrientationFromDate { get; set; }

    public DateTime? DisplayOrientationToDate { get; set; }

    public virtual Orientation OrientationCodeNavigation { get; set; }
}
