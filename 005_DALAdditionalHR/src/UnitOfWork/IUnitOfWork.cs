using Microsoft.EntityFrameworkCore.Storage;
using DAL.AdditionalHR.IRepositories;
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.UnitOfWork
{

    /// <summary>
    /// مهمة هذا الملف هو عبارة عن تجميع الريبوباتري الموجوده في المشروع ومن ثم نستخدمها بدلا عن استدعاء الريبوباتري  بطريقة مباشرة
    /// المهمة من هذا الملف هو تجنب اي اخطاء بسبب تزامن التعديلات على نفس الداتا في وقت واحد بسبب استخدام اكثر من ريبوباتري 
    /// الفكرة هي استدعاء الريبوباتري اما مباشرة او من هذا الملف فقط 
    /// الفكرة من الblockcommit هي احتواء الوصول الى عدة ريبوباتري بطريقه مركزيةسواء userRepo أو EmployeeRepo داخل نفس العمليه 
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        IEmployeeRepo<Employee> EmployeeRepo { get; }
        ISecurityuserRepo<SecurityUser> SecurityUserRepo { get; }
        ICommonRepo CommonRepo { get; }


        
        /// <summary>
        /// Gives a generic repository for entity types that have no dedicated property.
        /// </summary>
        IGenericRepo<TEntity> Repository<TEntity>() where TEntity : class ;
        LogData LogData { get; set; }
       
        int Commit();
        /// <summary>
        /// Returns audit entries, which LogSaveChangesData takes as its input.
        /// </summary>
        List<LoggingDB.AuditDataModel> CommitTransaction();
        void LogSaveChangesData(List<LoggingDB.AuditDataModel> logEntries);
        void SaveChanges();
        /// <summary>
        /// Starts a database transaction so that changes made through several repositories can be
        /// committed together.
        /// </summary>
        IDbContextTransaction BeginTransaction();
    }
}
