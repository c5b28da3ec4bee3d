/*
 * Describes an orientation with bilingual names and display and notification settings. It holds
 * the employee assignments, questions and files linked to it, each collection starting empty, plus
 * an Audit record for IAudit.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities.Orientations;

using System;
using System.Collections.Generic;

public class Orientation: IAudit
{
    public int OrientationCode { get; set; }

    /// <summary>
    /// Required members must be set in every object initializer, so a new orientation cannot be
    /// built without the names, the hiring display date and the notification flag.
    /// </summary>
    public required string Arabic_Name { set; get; }

    public required string Name { get; set; }

    public required DateTime DisplayFromHiringDate { get; set; }

    public required bool SendNotifications { get; set; }

    public int? SendNotificationsAfterHour { get; set; }

    public string? Note { get; set; }

    public bool AllNewEmployee { get; set; }

    public int DurationDisplayOrientations { get; set; }

    public virtual ICollection<EmployeeOrientation> EmployeOrientations { get; set; } = new List<EmployeeOrientation>();

    public virtual ICollection<OrientationsQuestion> OrientationsQuestions { get; set; } = new List<OrientationsQuestion>();

    public virtual ICollection<OrientationFile> OrientationFiles { get; set; } = new List<OrientationFile>();

    /// <summary>
    /// Starts as a new CreateModify, so a new orientation has audit data without further setup.
    /// </summary>
    public CreateModify Audit { get; set; } = new();
}
