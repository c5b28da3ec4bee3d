/*
 * Manages recruitment "required file" records and the one attachment each record can have. Records
 * are created, read, edited and removed through the unit of work. Attachments go to Azure storage
 * or to local storage, chosen once in the constructor from CommonRepo.GetIsAzureWorked. Save
 * commits the record before writing the attachment, because the folder name comes from the record
 * code. Remove deletes the stored file only after a commit that changed rows, and GetById reads
 * the content back when the record has a file name. Save and Remove copy LogData onto the unit of
 * work before they change anything.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.BLL;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using System.Threading.Tasks;


namespace BLL.Recruitment.AppServices
{
    public class RecruitRequiredFilesService : IRecruitRequiredFilesService, ILogData
    {
        #region Properties 

        /// <summary>
        /// This directory name is passed to both storage managers for every read, write and delete.
        /// </summary>
        internal const string recruitRequiredFilesDirectory = "RecruitRequiredFiles";
        /// <summary>
        /// Read once per service instance. Every attachment method branches on it, so a change in
        /// storage mode takes effect only for a new instance.
        /// </summary>
        private bool _isAzure;
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }

        #endregion Properties 

        #region Constractor 

        public RecruitRequiredFilesService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _isAzure = _unitOfWork.CommonRepo.GetIsAzureWorked();
        }
        #endregion Constractor 

        #region CRUD 

        public IList<RecruitRequiredFilesDto> GetAll()
        {
            IEnumerable<RecruitRequiredFiles> entity = _unitOfWork.RecruitRequiredFilesRepository.GetAll();

            // An empty table is reported as a CustomException with the NotExistdata message, not
            // as an empty list.
            if (entity == null || !entity.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            return _mapper.Map<IList<RecruitRequiredFilesDto>>(entity);
        }

        public PagingResult<RecruitRequiredFilesDto> GetAllSearch(QuickSearchDto search)
        {
            var entityList = _unitOfWork.RecruitRequiredFilesRepository.GetAllQueryable();

            // The quick search matches the text against the Arabic name, the name or the
            // description. It is applied only when IsQuickSearch is set and the text is not empty.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                entityList = entityList.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                  p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                  || p.Name.Contains(search.SrchQuickSearch)
                  || p.Description.Contains(search.SrchQuickSearch)
                  )
                  .AsQueryable();
            }

            // Paging runs before the empty check, so a page past the last item throws NotExistdata
            // just as an empty table does.
            var result = entityList.ToPagingResult(search.PagingRequest);


            if (result.Items == null || !result.Items.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            return _mapper.Map<PagingResult<RecruitRequiredFilesDto>>(result);
        }
 

        public async Task<RecruitRequiredFilesDto> GetById(int id)
        {
            var entity = _unitOfWork.RecruitRequiredFilesRepository.GetById(id);
            var RecruitRequiredFilesDto = _mapper.Map<RecruitRequiredFilesDto>(entity);
            // The null-conditional operator skips reading when the entity is missing. Content is
            // read only when the record has a FileName.
            if (RecruitRequiredFilesDto?.FileName != null)
                 RecruitRequiredFilesDto.Content = await ReadAttachment(RecruitRequiredFilesDto);

            // A missing id is detected only after mapping, and it throws NotExistdata.
            return entity != null ? RecruitRequiredFilesDto : throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }

        public async Task<int> Remove(int id)
        {
            // LogData is handed to the unit of work before the change so that the commit can use
            // it.
            _unitOfWork.LogData = LogData;
            var recruitRequiredFiles = _unitOfWork.RecruitRequiredFilesRepository.GetById(id) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);

            _unitOfWork.RecruitRequiredFilesRepository.Remove(recruitRequiredFiles);

            var result = _unitOfWork.Commit();
            // The stored file is deleted only when the commit reports more than zero affected
            // rows, so a failed delete leaves the attachment in place.
            if (result > 0)
                await RemoveAttachment(recruitRequiredFiles);

            return result;
        }

        public async Task<int> Save(RecruitRequiredFilesDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;

            RecruitRequiredFiles recruitRequiredFiles = _mapper.Map<RecruitRequiredFilesDto, RecruitRequiredFiles>(model);
            // An id of 0 means insert. Any other id is forced onto the entity as its code, and the
            // entity is edited under that id.
            if (id == 0)
            {

                _unitOfWork.RecruitRequiredFilesRepository.Add(recruitRequiredFiles);
            }
            else
            {
                recruitRequiredFiles.RecruitRequiredFileCode = id;
                _unitOfWork.RecruitRequiredFilesRepository.Edit(id, recruitRequiredFiles);
            }
            var result = _unitOfWork.Commit();
            // The code is copied back to the model because SaveAttachment builds the folder name
            // from model.RecruitRequiredFileCode, which after an insert holds the code the commit
            // assigned.
            model.RecruitRequiredFileCode = recruitRequiredFiles.RecruitRequiredFileCode;
            // Unlike Remove, this check also passes when Commit reports zero rows, so the
            // attachment is still written.
            if (result >= 0)
                await SaveAttachment(model, recruitRequiredFiles.RecruitRequiredFileCode);
           
            return result;
        }



        #endregion CRUD

        #region Manage Attachment

        private async Task<byte[]> ReadAttachment(RecruitRequiredFilesDto document)
        {

            // The folder name is the record code formatted with StringRecruitFileFormatCode.
            // GetValueOrDefault turns a null code into 0. Azure reads use the client and branch
            // from AppConfiguration.
            AzureStorageManagement azureStorageManagement = new(AzureServicePlanEnum.StorageAccountV2, recruitRequiredFilesDirectory, AppConfiguration.ClientCode, AppConfiguration.BranchId);
            LocalStorageManagement localStorageManagement = new(recruitRequiredFilesDirectory);
            var attachment = _isAzure ?
                       await azureStorageManagement.ReadFile(document.RecruitRequiredFileCode.GetValueOrDefault().ToString(AppConfiguration.StringRecruitFileFormatCode), document.FileName) :
                       localStorageManagement.ReadFile(AppConfiguration.RecruitmentFolderRecruitRequiredFiles, document.RecruitRequiredFileCode.GetValueOrDefault().ToString(AppConfiguration.StringRecruitFileFormatCode), document.FileName);

            return attachment;


        }

        /// <summary>
        /// The folder is always created. A file is written only when id is non-zero and Content is
        /// present, so a save without content creates only an empty folder. Azure here takes the
        /// client and branch from the model, while reads and deletes take them from
        /// AppConfiguration.
        /// </summary>
        private async Task SaveAttachment(RecruitRequiredFilesDto model, int id = 0)
        {
            AzureStorageManagement azureStorageManagement = new(AzureServicePlanEnum.StorageAccountV2, recruitRequiredFilesDirectory, model.ClientCode, model.BranchId);
            LocalStorageManagement localStorageManagement = new(recruitRequiredFilesDirectory);


            if (_isAzure)
            {
                await azureStorageManagement.CreateFolder(model.RecruitRequiredFileCode.GetValueOrDefault().ToString(AppConfiguration.StringRecruitFileFormatCode) ?? "");
                if (id != 0 && model.Content != null)
                {
                    using var stream = new MemoryStream(model.Content);
                    await azureStorageManagement.CreateFile(model.RecruitRequiredFileCode.GetValueOrDefault().ToString(AppConfiguration.StringRecruitFileFormatCode) ?? "", model.FileName, stream);
                    stream.Dispose();
                }
            }
            else
            {
                localStorageManagement.CreateFolder(AppConfiguration.RecruitmentFolderRecruitRequiredFiles, model.RecruitRequiredFileCode.GetValueOrDefault().ToString(AppConfiguration.StringRecruitFileFormatCode));
                if (id != 0 && model.Content != null)
                {
                    using var stream = new MemoryStream(model.Content);
                    localStorageManagement.CreateFile(AppConfiguration.RecruitmentFolderRecruitRequiredFiles, model.RecruitRequiredFileCode.GetValueOrDefault().ToString(AppConfiguration.StringRecruitFileFormatCode), model.FileName, stream);
                    stream.Dispose();

                }
            }
        }

        /// <summary>
        /// The file is located by the entity's formatted code and its stored FileName. Only the
        /// file is deleted here; the folder is not.
        /// </summary>
        private async Task RemoveAttachment(RecruitRequiredFiles entity)
        {


            if (_isAzure)
            {
                AzureStorageManagement azureStorageManagement = new(AzureServicePlanEnum.StorageAccountV2, recruitRequiredFilesDirectory, AppConfiguration.ClientCode, AppConfiguration.BranchId);
                await azureStorageManagement.DeleteFile(entity.RecruitRequiredFileCode
                    .ToString(AppConfiguration.StringRecruitFileFormatCode) ?? "", entity.FileName);
            }
            else if (!_isAzure)
            {
                LocalStorageManagement localStorageManagement = new(recruitRequiredFilesDirectory);
                localStorageManagement.DeleteFile(AppConfiguration.RecruitmentFolderRecruitRequiredFiles, entity.RecruitRequiredFileCode
                    .ToString(AppConfiguration.StringRecruitFileFormatCode), entity.FileName);
            }

        }
        #endregion Manage Attachment
    }
}
