using DAL.PMS.Entities;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.PMS.IRepositories
{
    /// <summary>
    /// Represents the contract for measure setting assignation repository operations.
    /// </summary>
    /// <typeparam name="MeasureSettingAssignation">The type of measure setting assignation entity.</typeparam>
    public interface IMeasureSettingAssignationRepo<MeasureSettingAssignation> : IDisposable, IDomainRepository<MeasureSettingAssignation>
    {
        /// <summary>
        /// Gets all measure setting assignations.
        /// </summary>
        /// <returns>An enumerable collection of measure setting assignations.</returns>
        IEnumerable<MeasureSettingAssignation> GetAll();

        /// <summary>
        /// Deferred query over assignations. Callers can compose further filters before it runs.
        /// </summary>
        IQueryable<MeasureSettingAssignation> GetAllQueryable();

        /// <summary>
        /// Gets a measure setting assignation by its safe code.
        /// </summary>
        /// <param name="safeCode">The safe code of the measure setting assignation.</param>
        /// <returns>The measure setting assignation with the specified safe code.</returns>
        MeasureSettingAssignation GetById(int safeCode);
    }
}
