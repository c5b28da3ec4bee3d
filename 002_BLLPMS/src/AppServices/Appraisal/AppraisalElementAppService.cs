/*
 * Manages appraisal elements. It reads them along with their links to categories, sections,
 * levels, positions and employees, checks and saves them, and builds the selectable lists that an
 * element editor shows. Reads go through the unit of work's repositories and become DTOs, either
 * through AutoMapper or through projections written inline, and localized names follow the current
 * header language. Save runs its checks in a fixed order: manager category limits, then
 * sort-number clashes, then weight caps when configuration asks for them. Any failed check throws
 * CustomException before the entity is added or edited, and Commit is called once at the end.
 * GetById sets the CantEdit flag from two private usage queries.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS.Appraisal;
using Models.PMS.Appraisal.Resources;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.PMS.AppServices.Appraisal
{
    /// <summary>
    /// Implements ILogData only by exposing a settable LogData property, which no method in this
    /// class reads.
    /// </summary>
    public class AppraisalElementAppService : IAppraisalElementAppService, ILogData
    {
        #region Fields

        /// <summary>
        /// Supplies every repository used here, plus Commit. Save and Remove each call Commit
        /// exactly once, after they have staged their change.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        #endregion

        #region Properities

        /// <summary>
        /// Set from outside the class. Nothing in this class reads or writes it.
        /// </summary>
        public LogData LogData { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Both dependencies are stored exactly as they are passed in. Apart from LogData, the
        /// service keeps no other state between calls.
        /// </summary>
        public AppraisalElementAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            this._unitOfWork = unitOfWork;
            this._mapper = mapper;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Returns the mapped element with CantEdit worked out from how the element is used. If the
        /// mapping yields null, for example because no element has this id, the usage queries are
        /// skipped and null is returned.
        /// </summary>
        public AppraisalElementDto GetById(int id)
        {
            var entity = _unitOfWork.AppraisalElementRepo.GetById(id);
            var appraisalElementModel = _mapper.Map<AppraisalElement, AppraisalElementDto>(entity);
            if (appraisalElementModel != null)
            {
                // The element counts as used when any evaluation-type category detail row points
                // at it.
                var elementExist = CheckAppraisalElementExist(id);
                appraisalElementModel.CantEdit = elementExist;
                // A used element becomes editable again when it still has a pending rule-based
                // approval. For example, a used element with one unapproved rule row gives exist
                // true and not-approved true, so CantEdit ends up false.
                if (appraisalElementModel.CantEdit)
                    appraisalElementModel.CantEdit = !GetCheckApraisalElementNotApproved(id);
            }
            return appraisalElementModel;
        }

        /// <summary>
        /// Projects inside the query, so only the listed scalar fields are filled. Category links,
        /// weights, sections and other collections stay at their DTO defaults.
        /// </summary>
        public IList<AppraisalElementDto> GetAll()
        {
            return _unitOfWork.AppraisalElementRepo.GetAll().Select(p => new AppraisalElementDto
            {
                AppraisalElementCode = p.AppraisalElementCode,
                AppraisalElementGroupCode = p.AppraisalElementGroupCode,
                Arabic_Name = p.Arabic_Name,
                Name = p.Name,
                IsBasic = p.IsBasic,
                ElementTypeCode = p.ElementTypeCode,
                DependOnEmployee = p.DependOnEmployee
            }).ToList();
        }

        /// <summary>
        /// Works out the sort number to suggest for a new element in a category: one more than the
        /// highest number already used there.
        /// </summary>
        private int GetNextSortNumber(int appraisalCategoryCode)
        {
            // Without this guard, Max over an empty sequence of non-nullable ints would throw, so
            // a category with no links starts at 1.
            if (!_unitOfWork.AppraisalElementCategoryRepo.GetAll().Any(x => x.AppraisalCategoryCode == appraisalCategoryCode))
                return 1;

            // For example, links with sort numbers 1, 3 and 7 give 7 + 1 = 8. Gaps are never
            // filled in.
            return _unitOfWork.AppraisalElementCategoryRepo.GetAll().Where(x => x.AppraisalCategoryCode == appraisalCategoryCode).Select(p => p.SortNumber).Max() + 1;
        }

        /// <summary>
        /// Counts the elements that this user created and that are linked to the category. Save
        /// compares this count with the category's MaxElementsCount.
        /// </summary>
        private int GetAppraisalElementCountByCategoryCode(int appraisalCategoryCode, int userCode)
        {
            return _unitOfWork.AppraisalElementRepo.GetAll()
                .Where(x => x.CreatedBy == userCode)
                .Where(p => p.AppraisalElementCategories.Any(x => x.AppraisalCategoryCode == appraisalCategoryCode)).Count();
        }

        /// <summary>
        /// Builds a filtered, projected and paged list of elements. It uses either the quick text
        /// search or the detailed filters, never both.
        /// </summary>
        public PagingResult<AppraisalElementDto> GetAppraisalElement(AppraisalElementSearch search)
        {
            var query = _unitOfWork.AppraisalElementRepo.GetAll();

            // A quick search wins whenever it is flagged and its text is not empty. In that case
            // every other search field is ignored.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = ApplayQuickSearch(search, query);
            }
            else
            {
                // Each WhereIf applies only when its search value is present, and the filters that
                // apply combine with AND. With no values present, the query is left unfiltered.
                query = query
                    .WhereIf(search.SrchElementTypeCode.HasValue, p => (int)p.ElementTypeCode == search.SrchElementTypeCode)
                    .WhereIf(!string.IsNullOrEmpty(search.SrchSectionCode), p => p.AppraisalElementSections.Any(x => x.SectionCode == search.SrchSectionCode))
                    .WhereIf(!string.IsNullOrEmpty(search.SrchPositionCode), p => p.AppraisalElementPositions.Any(x => x.PositionCode == search.SrchPositionCode))
                    .WhereIf(search.SrchEmployeeCode.HasValue, p => p.AppraisalElementEmployees.Any(x => x.EmployeeCode == search.SrchEmployeeCode))
                    .WhereIf(search.SrchAppraisalCategoryCode.HasValue, p => p.AppraisalElementCategories.Any(x => x.AppraisalCategoryCode == search.SrchAppraisalCategoryCode))
                    .AsQueryable();
            }

            // Visibility rule: an element is shown if it does not depend on an employee, or if it
            // is linked to one of the user's employees, or if the user created it. ForManagers
            // becomes true when any linked category is flagged for managers.
            return query.Where(p => !p.DependOnEmployee || p.AppraisalElementEmployees.Any(x => search.UserEmployees.Contains(x.EmployeeCode)) || p.CreatedBy == search.UserCode)
                   .Select(p => new AppraisalElementDto
                   {
                       AppraisalElementCode = p.AppraisalElementCode,
                       AppraisalElementGroupCode = p.AppraisalElementGroupCode,
                       Arabic_Name = p.Arabic_Name,
                       Name = p.Name,
                       IsBasic = p.IsBasic,
                       ElementTypeCode = p.ElementTypeCode,
                       DependOnEmployee = p.DependOnEmployee,
                       ForManagers = p.AppraisalElementCategories.Any(x => x.AppraisalCategory.ForManagers),
                   })

                   .ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// Keeps elements whose Arabic or other name contains the quick-search text.
        /// </summary>
        private IQueryable<AppraisalElement> ApplayQuickSearch(AppraisalElementSearch search, IQueryable<AppraisalElement> query)
        {
            query = query.Where(p => (p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch)));
            return query;
        }

        /// <summary>
        /// Validates and then adds the element (when id is 0) or edits it. It returns whatever
        /// Commit returns and writes the stored element code back into model. Every limit and
        /// message is taken from the first category link only.
        /// </summary>
        public int Save(AppraisalElementDto model, int actionBy, int id = 0)
        {
            // Reads only index 0, so an empty category list throws before any check runs.
            var appraisalCategoryCode = model.AppraisalElementCategories[0].AppraisalCategoryCode;
            var appraisalCategory = _unitOfWork.AppraisalCategoryRepo.GetById(appraisalCategoryCode);
            // This category name is used in the sort-number and weight messages below.
            string appraisalCategoryName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? appraisalCategory.Arabic_Name : appraisalCategory.Name;
            var appraisalElementCountByCategoryCode = GetAppraisalElementCountByCategoryCode(appraisalCategoryCode, actionBy);
            // When editing an element this user already created in this category, that element is
            // already included in the count, so it is taken out. For example, with a maximum of 5
            // and 5 existing elements, editing one of them gives 4 and passes, while adding a new
            // one gives 5 >= 5 and throws.
            if (id != 0 && _unitOfWork.AppraisalElementRepo.GetAll().Any(p => p.AppraisalElementCode == id && p.CreatedBy == actionBy && p.AppraisalElementCategories.Any(x => x.AppraisalCategoryCode == appraisalCategoryCode)))
                appraisalElementCountByCategoryCode--;

            // The category's count and target-value limits apply only to elements marked as
            // manager elements. A limit that is null is skipped.
            if (model.IsElementForManager)
            {
                if (appraisalCategory.MaxElementsCount != null && appraisalElementCountByCategoryCode >= appraisalCategory.MaxElementsCount)
                    throw new CustomException(string.Format(AppraisalRes.AppraisalCategoryMaxElementsCountForAppraisalCategory, appraisalCategory.MaxElementsCount.GetValueOrDefault()));

                if (appraisalCategory.MaxTargetValueElement != null && model.TargetValue > appraisalCategory.MaxTargetValueElement)
                    throw new CustomException(string.Format(AppraisalRes.AppraisalCategoryMaxElementsCountForAppraisalCategory, appraisalCategory.MaxTargetValueElement.GetValueOrDefault()));

                // For example, a MinTargetValueElement of 10 with a TargetValue of 8 throws. A
                // TargetValue equal to the limit passes.
                if (appraisalCategory.MinTargetValueElement != null && model.TargetValue < appraisalCategory.MinTargetValueElement)
                    throw new CustomException(string.Format(AppraisalRes.AppraisalCategoryMinTargetValueElementForAppraisalCategory, appraisalCategory.MinTargetValueElement.GetValueOrDefault()));
            }

            // Rejects the save when any linked category already has another element of the same
            // type at the same sort number.
            if (CheckDuplicateForSortNumber(model.AppraisalElementCategories, model.ElementTypeCode, out int duplicateForAppraisalCategoriesCode))
                throw new CustomException(string.Format(AppraisalRes.AppraisalElementMsgAppraisalCategoryHaveSameSortNumberWithAnotherAppraisalElement, appraisalCategoryName));

            var empCode = 0;
            var posCode = "";
            // Validation On Exeed Element Weight
            var calcEvalByWeightElements = Convert.ToBoolean(_unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys.APPrCalcEvaluationByWeightElements));
            // The weight cap is checked only when the configuration flag converts to true.
            if (calcEvalByWeightElements)
            {
                // This setting chooses whether weights are totalled per position or per employee.
                // Any value other than Position takes the employee path in both this method and
                // CheckExceedMaxElementWeight.
                var weightElementDependOn = Convert.ToInt32(_unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys.APPEvaluationElementWeightDependOn));

                // The out values name the first position or employee whose total went over. They
                // are used only to build the message that is thrown.
                if (CheckExceedMaxElementWeight(model, weightElementDependOn, out duplicateForAppraisalCategoriesCode, out posCode, out empCode))
                {
                    // Company-wide elements are totalled across the whole company, so no position
                    // or employee is named in the message.
                    if (model.ForAllCompany)
                        throw new CustomException(string.Format(AppraisalRes.AppraisalElementMsgAppraisalCategoryExceedMaxElementWeightForAllCompany, appraisalCategoryName));

                    // Looks up the offending position only to show its localized name in the
                    // exception.
                    if (weightElementDependOn == ((int)WeightElementDependOn.Position))
                    {
                        var position = _unitOfWork.PositionRepo.GetById(posCode);
                        string positionName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? position.Arabic_Name : position.Name;
                        throw new CustomException(string.Format(AppraisalRes.AppraisalElementMsgAppraisalCategoryExceedMaxElementWeightForPosition, appraisalCategoryName, positionName));
                    }

                    // Reaching this line means the check was done per employee, so empCode holds
                    // the employee whose weights exceeded the cap.
                    Employee emp = _unitOfWork.EmployeeRepo.GetEmployeeName(empCode);
                    string employeeName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? emp.Arabic_Name : emp.Name;
                    throw new CustomException(string.Format(AppraisalRes.AppraisalElementMsgAppraisalCategoryExceedMaxElementWeightForEmployee, appraisalCategoryName, employeeName));
                }

            }

            // The mapping happens only after every check has passed, so a rejected save never
            // touches the repository.
            var entity = _mapper.Map<AppraisalElementDto, AppraisalElement>(model);

            // An id of 0 means a new element. Any other value edits the element that the mapped
            // entity represents.
            if (id == 0)
                _unitOfWork.AppraisalElementRepo.Add(entity);
            else _unitOfWork.AppraisalElementRepo.Edit(entity);

            // The element code is read only after Commit, so that a newly added entity already
            // carries the key the store assigned.
            var result = _unitOfWork.Commit();
            model.AppraisalElementCode = entity.AppraisalElementCode;
            return result;
        }

        /// <summary>
        /// Goes through the category links in order and stops at the first clash, reporting that
        /// category code. Only elements with the same ElementTypeCode can clash, so different types
        /// may share a sort number.
        /// </summary>
        public bool CheckDuplicateForSortNumber(List<AppraisalElementCategoryDto> appraisalElementCategoriesModelLst, int elementTypeCode, out int appraisalCategoryCode)
        {
            foreach (var appraisalElementCategoriesModel in appraisalElementCategoriesModelLst)
            {
                // A link code of 0 means the element is not yet stored, so any existing row with
                // the same category and sort number counts as a clash.
                if (appraisalElementCategoriesModel.AppraisalElementCode == 0)
                {
                    if (_unitOfWork.AppraisalElementCategoryRepo.GetAll()
                        .Any(p => p.AppraisalCategoryCode == appraisalElementCategoriesModel.AppraisalCategoryCode &&
                                   p.SortNumber == appraisalElementCategoriesModel.SortNumber
                                   && p.AppraisalElement.ElementTypeCode == elementTypeCode))
                    {
                        appraisalCategoryCode = appraisalElementCategoriesModel.AppraisalCategoryCode;
                        return true;
                    }
                }

                else
                {
                    // For an element that is already stored, its own rows are excluded, so
                    // re-saving an unchanged sort number does not clash with itself.
                    if (_unitOfWork.AppraisalElementCategoryRepo.GetAll()
                    .Any(p => p.AppraisalCategoryCode == appraisalElementCategoriesModel.AppraisalCategoryCode
                    && p.SortNumber == appraisalElementCategoriesModel.SortNumber
                    && p.AppraisalElementCode != appraisalElementCategoriesModel.AppraisalElementCode && p.AppraisalElement.ElementTypeCode == elementTypeCode))
                    {
                        appraisalCategoryCode = appraisalElementCategoriesModel.AppraisalCategoryCode;
                        return true;
                    }

                }
            }
            // With no clash found, or with an empty list, the out code is 0.
            appraisalCategoryCode = 0;
            return false;
        }

        /// <summary>
        /// Checks whether adding this element's weight would push any category total above 100. The
        /// total covers the other elements that share the same scope. The scope is the whole
        /// company, each selected position, or each selected employee. The first overflow found
        /// sets the out values and returns true.
        /// </summary>
        public bool CheckExceedMaxElementWeight(AppraisalElementDto appraisalElementModel, int weightElementDependOn, out int appraisalCategoryCode, out string posCode, out int empCode)
        {
            if (appraisalElementModel.ForAllCompany)
            {
                foreach (var appraisalElementCategoriesModel in appraisalElementModel.AppraisalElementCategories)
                {

                    // Only elements flagged ForAllCompany count toward the company-wide total.
                    var appraisalElementCodes = _unitOfWork.AppraisalElementRepo.GetAll().Where(p => p.ForAllCompany).Select(x => x.AppraisalElementCode);

                    // The element's own stored weight is excluded, so when editing it the new
                    // weight replaces the old one instead of being added to it.
                    var sum = _unitOfWork.AppraisalElementCategoryRepo.GetAll()
                                 .Where(p => p.AppraisalCategoryCode == appraisalElementCategoriesModel.AppraisalCategoryCode)
                                 .Where(p => appraisalElementCodes.Contains(p.AppraisalElementCode))
                                 .Where(p => p.AppraisalElementCode != appraisalElementCategoriesModel.AppraisalElementCode)
                                 .Select(x => x.ElementWeight).Sum() + appraisalElementCategoriesModel.ElementWeight;

                    // For example, other company-wide elements weighing 60 and 30 plus a new
                    // weight of 20 give 110 > 100, which triggers the error. A total of exactly
                    // 100 is allowed.
                    if (sum > 100)
                    {
                        appraisalCategoryCode = appraisalElementCategoriesModel.AppraisalCategoryCode;
                        posCode = "";
                        empCode = 0;
                        return true;
                    }
                }
            }

            else
            {

                // Per-position mode sums the weights of every element linked to each selected
                // position, separately for each category.
                if (weightElementDependOn == (int)WeightElementDependOn.Position)
                {
                    // With no positions selected, the inner loop never runs and the check passes.
                    var positionCodes = appraisalElementModel.AppraisalElementPositions.Select(x => x.PositionCode).ToList();

                    foreach (var appraisalElementCategoriesModel in appraisalElementModel.AppraisalElementCategories)
                    {
                        foreach (var positionCode in positionCodes)
                        {
                            // Any element linked to this position counts, whether or not it is
                            // company-wide.
                            var appraisalElementCodes = _unitOfWork.AppraisalElementPositionRepo.GetAll()
                                .Where(p => p.PositionCode == positionCode)
                               .Select(x => x.AppraisalElementCode);

                            var sum = _unitOfWork.AppraisalElementCategoryRepo.GetAll()
                              .Where(p => p.AppraisalCategoryCode == appraisalElementCategoriesModel.AppraisalCategoryCode)
                              .Where(p => appraisalElementCodes.Contains(p.AppraisalElementCode))
                              .Where(p => p.AppraisalElementCode != appraisalElementCategoriesModel.AppraisalElementCode)
                              .Select(x => x.ElementWeight).Sum() + appraisalElementCategoriesModel.ElementWeight;

                            // The first position that goes over is reported through posCode, and
                            // empCode is set to 0.
                            if (sum > 100)
                            {
                                appraisalCategoryCode = appraisalElementCategoriesModel.AppraisalCategoryCode;
                                posCode = positionCode;
                                empCode = 0;
                                return true;
                            }
                        }

                    }
                }

                else
                {
                    // Per-employee mode works the same way as the position branch, but keyed on
                    // each selected employee. An empty employee selection passes.
                    var employeeCodes = appraisalElementModel.AppraisalElementEmployees.Select(x => x.EmployeeCode).ToList();
                    foreach (var appraisalElementCategoriesModel in appraisalElementModel.AppraisalElementCategories)
                    {
                        foreach (var employeeCode in employeeCodes)
                        {
                            var appraisalElementCodes = _unitOfWork.AppraisalElementEmployeeRepo.GetAll()
                                .Where(p => p.EmployeeCode == employeeCode)
                               .Select(x => x.AppraisalElementCode);

                            var sum = _unitOfWork.AppraisalElementCategoryRepo.GetAll()
                                    .Where(p => p.AppraisalCategoryCode == appraisalElementCategoriesModel.AppraisalCategoryCode)
                                    .Where(p => appraisalElementCodes.Contains(p.AppraisalElementCode))
                                    .Where(p => p.AppraisalElementCode != appraisalElementCategoriesModel.AppraisalElementCode)
                                    .Select(x => x.ElementWeight).Sum() + appraisalElementCategoriesModel.ElementWeight;

                            // The first employee that goes over is reported through empCode, and
                            // posCode is set to empty.
                            if (sum > 100)
                            {
                                appraisalCategoryCode = appraisalElementCategoriesModel.AppraisalCategoryCode;
                                posCode = "";
                                empCode = employeeCode;
                                return true;
                            }
                        }
                    }
                }
            }

            // No overflow found: every out value is cleared.
            appraisalCategoryCode = 0;
            posCode = "";
            empCode = 0;
            return false;

        }

        /// <summary>
        /// Loads the element by id, stages its removal and commits, returning Commit's result.
        /// </summary>
        public int Remove(int id)
        {
            var entity = _unitOfWork.AppraisalElementRepo.GetById(id);
            _unitOfWork.AppraisalElementRepo.Remove(entity);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Returns the plain mapping of the stored element. Unlike GetById, it does not compute
        /// CantEdit.
        /// </summary>
        public AppraisalElementDto GetEntityLog(int id)
        {
            var entity = _unitOfWork.AppraisalElementRepo.GetById(id);
            return _mapper.Map<AppraisalElement, AppraisalElementDto>(entity);
        }

        /// <summary>
        /// Lists the codes of the categories the element is linked to.
        /// </summary>
        public IList<int> GetAppraisalElementCategories(int? appraisalElementCode)
        {
            return _unitOfWork.AppraisalElementCategoryRepo.GetAll().Where(p => p.AppraisalElementCode == appraisalElementCode).Select(p => p.AppraisalCategoryCode).ToList();
        }

        /// <summary>
        /// Same filter as the method above, but returns the full link rows with sort number and
        /// weight. GetAppraisalElementCategories uses these rows to fill in existing values.
        /// </summary>
        public List<AppraisalElementCategoryDto> GetAppraisalElementCategoriesLst(int? appraisalElementCode)
        {
            var entities = _unitOfWork.AppraisalElementCategoryRepo.GetAll().Where(p => p.AppraisalElementCode == appraisalElementCode).ToList();
            return _mapper.Map<List<AppraisalElementCategory>, List<AppraisalElementCategoryDto>>(entities);
        }

        /// <summary>
        /// Builds one row for each section in the comma-separated userSections. Each row is marked
        /// selected, and carries ForAllPosition, when the element has a link to that section.
        /// </summary>
        public IList<AppraisalElementSectionDto> GetAppraisalElementSections(int? appraisalElementCode, string userSections)
        {
            // Splitting on commas keeps empty pieces. A piece that matches no SectionCode simply
            // produces no row.
            var userSectionsList = userSections.Split(',').ToList();
            var sections = _unitOfWork.SectionRepo.GetAll().Where(p => userSectionsList.Contains(p.SectionCode)).ToList();
            var entities = _unitOfWork.AppraisalElementSectionRepo.GetAll().Where(p => p.AppraisalElementCode == appraisalElementCode).ToList();
            return sections.Select(section => new AppraisalElementSectionDto
            {
                SectionCode = section.SectionCode,
                AppraisalElementCode = appraisalElementCode.GetValueOrDefault(),
                SectionName = section.SectionCode + "-" + (HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? section.Arabic_Name : section.Name),
                IsSelected = entities.Any(p => p.SectionCode == section.SectionCode),
                ForAllPosition = entities.Any(p => p.SectionCode == section.SectionCode) ? entities.FirstOrDefault(p => p.SectionCode == section.SectionCode).ForAllPosition : false,
            }).ToList();
        }

        /// <summary>
        /// Returns every level, whether or not it is linked. Levels linked to the element are
        /// marked selected and carry their stored descriptions. The others get empty descriptions.
        /// </summary>
        public IList<AppraisalElementLevelDto> GetAppraisalElementLevels(int? appraisalElementCode)
        {
            var levels = _unitOfWork.LevelRepository.GetAll();
            var entities = _unitOfWork.AppraisalElementLevelRepo.GetAll().Where(p => p.AppraisalElementCode == appraisalElementCode).ToList();

            return levels.Select(level => new AppraisalElementLevelDto
            {
                LevelCode = level.LevelCode,
                AppraisalElementCode = appraisalElementCode.GetValueOrDefault(),
                LevelName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? level.Arabic_Name : level.Name,
                IsSelected = entities.Any(p => p.LevelCode == level.LevelCode),
                DescriptionAr = entities.Any(p => p.LevelCode == level.LevelCode) ? entities.FirstOrDefault(p => p.LevelCode == level.LevelCode).DescriptionAr : string.Empty,
                DescriptionEn = entities.Any(p => p.LevelCode == level.LevelCode) ? entities.FirstOrDefault(p => p.LevelCode == level.LevelCode).DescriptionEn : string.Empty,
            }).ToList();
        }

        /// <summary>
        /// Returns the single link row for this element and level, mapped to a DTO. When there is
        /// no such row, the null that FirstOrDefault returns is passed to the mapper.
        /// </summary>
        public AppraisalElementLevelDto GetAppraisalElementLevel(int appraisalElementCode, byte levelCode)
        {
            var entity = _unitOfWork.AppraisalElementLevelRepo.GetAll().Where(p => p.AppraisalElementCode == appraisalElementCode && p.LevelCode == levelCode).FirstOrDefault();
            return _mapper.Map<AppraisalElementLevel, AppraisalElementLevelDto>(entity);
        }

        /// <summary>
        /// Lists the positions in the given comma-separated sections. Each one is flagged selected
        /// when the element is already linked to it.
        /// </summary>
        public IList<AppraisalElementPositionDto> GetAppraisalElementPositions(int? appraisalElementCode, string sections)
        {
            var positions = _unitOfWork.PositionRepo.GetPositionsBySections(sections.Split(',').ToList());
            var appraisalElementPositions = _unitOfWork.AppraisalElementPositionRepo.GetAll().Where(p => p.AppraisalElementCode == appraisalElementCode).Select(p => p.PositionCode).ToList();
            return positions.Select(position => new AppraisalElementPositionDto
            {
                PositionCode = position.PositionCode,
                AppraisalElementCode = appraisalElementCode.GetValueOrDefault(),
                PositionName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? position.Arabic_Name : position.Name,
                IsSelected = appraisalElementPositions.Any(p => p == position.PositionCode),
            }).ToList();
        }

        /// <summary>
        /// Lists the employees that match the comma-separated positions and sections and the
        /// country. Each one is flagged selected when the element is already linked to them. Names
        /// are prefixed with the employee code.
        /// </summary>
        public IList<AppraisalElementEmployeeDto> GetAppraisalElementEmployees(int? appraisalElementCode, string positions, string sections, string country)
        {
            var employees = _unitOfWork.EmployeeRepo.GetEmployeesByPositionsAndSections(positions.Split(',').ToList(), sections.Split(',').ToList(), country);
            var appraisalElementEmployees = _unitOfWork.AppraisalElementEmployeeRepo.GetAll().Where(p => p.AppraisalElementCode == appraisalElementCode).Select(p => p.EmployeeCode).ToList();

            return employees.Select(employee => new AppraisalElementEmployeeDto
            {
                EmployeeCode = employee.EmployeeCode,
                AppraisalElementCode = appraisalElementCode.GetValueOrDefault(),
                EmployeeName = employee.EmployeeCode + "-" + (HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? employee.Arabic_Name : employee.Name),
                IsSelected = appraisalElementEmployees.Any(p => p == employee.EmployeeCode)
            }).ToList();
        }

        /// <summary>
        /// True when any evaluation-type category detail row refers to the element. GetById treats
        /// such an element as used.
        /// </summary>
        private bool CheckAppraisalElementExist(int appraisalElementCode)
        {
            return _unitOfWork.EvaluationTypeElementCategoryDetailRepo.GetAll().Any(p => p.AppraisalElementCode == appraisalElementCode);
        }
        /// <summary>
        /// True when the element has at least one detail row that is still unapproved, whose parent
        /// is approved by rule and has no approving user yet.
        /// </summary>
        private bool GetCheckApraisalElementNotApproved(int appraisalElementCode)
        {
            return _unitOfWork.EvaluationTypeEmployeeElementDetailRepo.GetAll()
                            .Where(p => p.EvaluationTypeEmployeeElement.ApprovedByTypeCode == (short)ApprovedByType.ByRule)
                            .Where(p => p.EvaluationTypeEmployeeElement.ApprovedByUserCode == null)
                            .Where(x => x.AppraisalElementCode == appraisalElementCode && !x.IsApproved).Any();
        }

        /// <summary>
        /// Returns only categories that are not calculated. When forManagers is true, the list is
        /// further narrowed to categories flagged for managers; otherwise manager and non-manager
        /// categories are both included.
        /// </summary>
        private List<AppraisalCategoryDto> GetAppraisalCategoriesByElementType(bool forManagers)
        {
            return _unitOfWork.AppraisalCategoryRepo.GetAll()
                                .Where(p => p.IsCalculated == false)
                                .Where(x => !forManagers || x.ForManagers == true)
                                .Select(p => new AppraisalCategoryDto
                                {
                                    AppraisalCategoryCode = p.AppraisalCategoryCode,
                                    Arabic_Name = p.Arabic_Name,
                                    Name = p.Name,
                                    ForManagers = p.ForManagers
                                }).ToList();
        }

        /// <summary>
        /// Builds one editable row for each eligible category, and marks selected those the element
        /// is already linked to.
        /// </summary>
        public IList<AppraisalElementCategoryDto> GetAppraisalElementCategories(int? appraisalElementCode, bool isElementForManager)
        {
            var appraisalCategories = GetAppraisalCategoriesByElementType(isElementForManager);
            var appraisalElementCategoriesLst = GetAppraisalElementCategoriesLst(appraisalElementCode);

            // For a new element (null code), each category suggests its next free sort number and
            // a weight of 0. For an existing element, unlinked categories fall back to 0 for both
            // values through FirstOrDefault.
            return appraisalCategories.Select(appCat => new AppraisalElementCategoryDto
            {
                AppraisalCategoryCode = appCat.AppraisalCategoryCode.GetValueOrDefault(),
                AppraisalElementCode = appraisalElementCode.GetValueOrDefault(),
                SortNumber = appraisalElementCode == null ? GetNextSortNumber(appCat.AppraisalCategoryCode.GetValueOrDefault()) : appraisalElementCategoriesLst.Where(p => p.AppraisalCategoryCode == appCat.AppraisalCategoryCode).Select(p => p.SortNumber).FirstOrDefault(),
                ElementWeight = appraisalElementCode == null ? 0 : appraisalElementCategoriesLst.Where(p => p.AppraisalCategoryCode == appCat.AppraisalCategoryCode).Select(p => p.ElementWeight).FirstOrDefault(),
                AppraisalCategoryName = HeaderDataProperties.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? appCat.Arabic_Name : appCat.Name,
                IsSelected = appraisalElementCategoriesLst.Any(p => p.AppraisalCategoryCode == appCat.AppraisalCategoryCode),
            }).ToList();
        }

        #endregion
    }
}
