using DALTATO.ArchitectureBase.IRepositories;
using DAL.PMS.Model;

namespace DAL.PMS.IRepositories
{
    /// <summary>
    /// Represents the contract for the Measure Setting Repository.
    /// </summary>
    /// <typeparam name="MeasureSetting">The type of the measure setting entity.</typeparam>
    public interface IMeasureSettingRepo<MeasureSetting> : IDisposable, IDomainRepository<MeasureSetting>
    {
        /// <summary>
        /// Deferred query. Composed filters run in the database as part of one query.
        /// </summary>
        IQueryable<MeasureSetting> GetAllQueryable();
        /// <summary>
        /// Gets all measure settings.
        /// </summary>
        /// <returns>An enumerable collection of measure settings.</returns>
        IEnumerable<MeasureSetting> GetAll();

        /// <summary>
        /// Both codes are nullable so that either filter can be left out. How a null code is
        /// treated is left to the implementation.
        /// </summary>
        IEnumerable<MeasureSetting> GetAll(int? measureTypeCode, int? measureCategoryCode);

        /// <summary>
        /// Retrieves a paginated result of measure settings based on the provided search criteria.
        /// </summary>
        /// <param name="search">The search criteria for measure settings.</param>
        /// <returns>A paginated result of measure settings.</returns>
        DALTATO.ExtensionMethods.Paging.PagingResult<MeasureSetting> GetAllSearch(SearchMeasureSettingDto search);

        /// <summary>
        /// Gets a measure setting by its ID.
        /// </summary>
        /// <param name="safeCode">The ID of the measure setting.</param>
        /// <returns>The measure setting with the specified ID.</returns>
        MeasureSetting GetById(int safeCode);

        /// <summary>
        /// Takes the measure setting's id and returns the employees linked to it.
        /// </summary>
        IEnumerable<Entities.MeasureSettingEmployee> GetMeasureSettingEmployees(int id);
        /// <summary>
        /// Returns the concrete assignation entities, not the generic type parameter.
        /// </summary>
        IEnumerable<Entities.MeasureSettingAssignation> GetMeasureSettingAssignation(int measureSettingCode);
        /// <summary>
        /// Resolves a setting's filters to employee codes for one location and country. The
        /// location is an int here, while ISectionRepo takes it as a byte.
        /// </summary>
        IEnumerable<int> GetEmployeeCodesOfMeasureSettingFilters(int measureSettingCode, int locationCode, string countryCode);

        /// <summary>
        /// Takes a List and saves every assignation in it as one batch.
        /// </summary>
        void SaveMeasureSettingAssignation(List<Entities.MeasureSettingAssignation> entityList);

        /// <summary>
        /// Removes an assignation by its id.
        /// </summary>
        void RemoveMeasureSettingAssignation(int id);

        /// <summary>
        /// Returns only the keys of a setting's assignations, not the full entities.
        /// </summary>
        List<int> GetMeasureSettingAssignationCodes(int measureSettingCode);
    }


}
