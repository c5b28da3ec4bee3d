/*
 * Provides listing, searching, lookup, create, update and delete for goal type records through a
 * unit of work, projecting entities into small DTOs. Read methods throw CustomException with the
 * not-exist message when nothing is found, and this includes an empty list. Remove, Add and Edit
 * first copy the caller-set LogData onto the unit of work, then change the repository and commit.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.BLL;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Resource;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System.Data;
using System.Linq.Expressions;

namespace BLL.PMS.AppServices.PerformanceSystem;

public class GoalTypeAppService : IGoalTypeAppService, ILogData
{  
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;
    /// <summary>
    /// Set by the caller and handed to the unit of work by each write method; the read methods
    /// never use it.
    /// </summary>
    public LogData LogData { get; set; }
    public GoalTypeAppService(IUnitOfWork unitOfWork, IMapper mapper) 
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }
    public IList<GoalTypeListDto> GetAll()
    {        
        List<GoalTypeListDto> result = _unitOfWork.GoalTypeRepository.GetAllQueryable().Select(p => new GoalTypeListDto
          {
              GoalTypeCode = p.GoalTypeCode,
              Name=p.Name,
              Arabic_Name=p.Arabic_Name,
          }).ToList();       
        // An empty table is reported as an error rather than returned as an empty list.
        if (result == null || !result.Any())
        {
            throw new  CustomException(PMSCommonRes.NotExistdata);
        }
        return result;
    }
    public PagingResult<GoalTypeGridDto> GetAllSearch(QuickSearchDto search)
    {
         
        IQueryable<GoalType> query = _unitOfWork.GoalTypeRepository.GetAllQueryable();
         
        // The filter applies only when quick search is on and the text is non-empty; it matches
        // either name by substring, so "Sal" matches "Sales".
        if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                       p =>
                                  p.Arabic_Name.Contains(search.SrchQuickSearch)
                               || p.Name.Contains(search.SrchQuickSearch)
                                 ).AsQueryable();
        }
        // Paging runs after filtering and projection, so the page is counted over matching rows
        // only.
        var result = query.Select(p => new GoalTypeGridDto
        {
            GoalTypeCode = p.GoalTypeCode,
            Name = p.Name,
            Arabic_Name = p.Arabic_Name,
        }).ToPagingResult(search.PagingRequest);

        // An empty page throws, and this includes a page past the last one.
        if (result.Items == null || !result.Items.Any())
        {
            throw new CustomException(PMSCommonRes.NotExistdata);
        }
        return result;
    }
    
    public GoalTypeByIdDto GetById(int id)
    {                        
        GoalType model = _unitOfWork.GoalTypeRepository.GetById(id);                        
        if (model == null)
        {           
            throw new  CustomException(PMSCommonRes.NotExistdata);
        }        
        GoalTypeByIdDto result = new GoalTypeByIdDto
        {
            GoalTypeCode = model.GoalTypeCode,
            Name = model.Name,
            Arabic_Name = model.Arabic_Name,
        };
        return result;
    }    
    public int Remove(int id)
    {
        // LogData is assigned before the change so that the unit of work holds the caller's log
        // data when Commit runs.
        _unitOfWork.LogData = LogData;
        GoalType model = _unitOfWork.GoalTypeRepository.GetById(id);        
        if (model == null)
        {
            throw new  CustomException(PMSCommonRes.NotExistdata);
        }        
        _unitOfWork.GoalTypeRepository.Remove(model);
        // The value from Commit is returned to the caller unchanged.
        return _unitOfWork.Commit();
    }
    public void Add(GoalTypeDto model)
    {
        _unitOfWork.LogData = LogData;
        // No existence or duplicate check is made before adding.
        GoalType dbModel = _mapper.Map<GoalTypeDto, GoalType>(model);
        _unitOfWork.GoalTypeRepository.Add(dbModel);
        _unitOfWork.Commit();
    }
    public void Edit(GoalTypeDto model)
    {        
        _unitOfWork.LogData = LogData;
        GoalType _model = _mapper.Map<GoalTypeDto, GoalType>(model);        
        GoalType existingModel = _unitOfWork.GoalTypeRepository.GetById(_model.GoalTypeCode);        
        if (existingModel == null)
        {
            throw new  CustomException(PMSCommonRes.NotExistdata);
        }        
        // The existence check uses the mapped entity's code, but Edit receives the DTO's nullable
        // code, and a null code becomes 0.
        _unitOfWork.GoalTypeRepository.Edit(model.GoalTypeCode.GetValueOrDefault(), _model);        
        _unitOfWork.Commit();        
    }
}
