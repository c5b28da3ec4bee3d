/*
 * Immutable record with init-only properties for an employee orientation's codes, closing date,
 * language and optional file code.
 */
using System;
using SharedKernel.Global;

namespace Models.AdditionalHR.Orientations;

public record EmployeeOrientationParameterDto
{
    public int orientationCode { get; init; }

    public int employeeCode { get; init; }

    public DateTime closingDate { get; init; }

    public Languages languageId { get; init; }

    /// <summary>
    /// The only nullable property, so it may be left unset.
    /// </summary>
    public int? orientationFileCode { get; init; }
}
