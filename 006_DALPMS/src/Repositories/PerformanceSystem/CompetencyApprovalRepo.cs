/*
 * Stores and updates competency approvals and their step-by-step signatures through an EF Core
 * PMSContext, and finds which employee fills a given approver role. Add, Edit, UpdateWithoutAudit
 * and SaveCompetencyApprovalSignature only stage changes in the context and none of them calls
 * SaveChanges, so the caller must commit. Signing moves the turn between the signature rows of one
 * approval by StepNumber: forward to the next step, or back to the previous step on an inverse.
 * The read methods return untracked results. GetEmployeeMangerCode is separate from the approval
 * flow and only reads.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using System;
using System.Linq;


namespace DAL.PMS.Repositories.PerformanceSystem
{
    /// <summary>
    /// Owns the context it is given: Dispose disposes it, so one instance must not share its
    /// context with code that outlives it.
    /// </summary>
    public class CompetencyApprovalRepo : ICompetencyApprovalRepo<CompetencyApproval>
    {
        /// <summary>
        /// Set to null by Dispose, so any call on this instance after disposal fails when it
        /// reaches the context.
        /// </summary>
        private PMSContext _context;

        public CompetencyApprovalRepo(PMSContext context)
        {
            _context = context;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Standard dispose pattern: the finalizer path (disposing false) does nothing, and a
        /// second call returns early because the field is already null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }
        #endregion

        /// <summary>
        /// Only marks the entity as Added; the row is inserted when the caller saves the context.
        /// </summary>
        public void Add(CompetencyApproval entity)
        {
            _context.CompetencyApprovals.Add(entity);
        }

        public IQueryable<CompetencyApproval> GetAllQueryable()
        {
            // Rows come back detached, so editing them changes nothing in the database unless they
            // are attached again, for example through UpdateWithoutAudit.
            return _context.CompetencyApprovals.AsNoTracking().AsQueryable();
        }

        public CompetencyApproval GetById(int competencyApprovalCode)
        {
            // Returns null when no approval has that code; the result is detached like those of
            // GetAllQueryable.
            return _context.CompetencyApprovals.AsNoTracking().FirstOrDefault(x => x.CompetencyApprovalCode == competencyApprovalCode);
        }



        public void Edit(CompetencyApproval entity)
        {
            // Loads the stored row with tracking so the changes below become a tracked update; a
            // code with no stored row leaves dbItem null, and the Entry call then throws.
            var dbItem = _context.CompetencyApprovals.SingleOrDefault(c => c.CompetencyApprovalCode == entity.CompetencyApprovalCode);
            // Audit is a reference navigation that the query above does not include, so it is
            // loaded explicitly before its creation fields are read.
            _context.Entry(dbItem).Reference(p => p.Audit).Load();
            // Copies the stored creation stamp onto the incoming Audit (which must not be null),
            // so the SetValues below keeps the original creator and date and changes only the
            // other audit fields.
            entity.Audit.CreationDate = dbItem.Audit.CreationDate;
            entity.Audit.CreatedBy = dbItem.Audit.CreatedBy;


            // SetValues copies scalar properties by name onto the tracked row and marks only the
            // ones whose values differ as modified; navigations are not copied, so the Audit row
            // needs its own call.
            _context.Entry(dbItem).CurrentValues.SetValues(entity);
            _context.Entry(dbItem.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public void UpdateWithoutAudit(CompetencyApproval entity)
        {
            // Attaches the detached entity and marks every scalar column as modified, so all of
            // them are written; only this entity changes state, so its Audit row is not updated
            // and no creation stamp is kept.
            _context.Entry(entity).State = EntityState.Modified;
        }

        public IQueryable<CompetencyApprovalSignature> GetApprovalSignatureQueryable()
        {
            // Untracked read of all signature rows, for building queries on the caller's side.
            return _context.CompetencyApprovalSignatures.AsNoTracking().AsQueryable();
        }

        /// <summary>
        /// The entity supplies the signature code, the approval code, SignatureDate, UserCode and
        /// the new values of the signature; isInverse true sends the approval back one step instead
        /// of forward.
        /// </summary>
        public void SaveCompetencyApprovalSignature(CompetencyApprovalSignature entity, bool isInverse)
        {
            // Both rows are loaded with tracking so the status and turn changes below, and the
            // final SetValues, are saved together when the caller commits.
            var dbCompetencyApprovalSignature = _context.CompetencyApprovalSignatures.SingleOrDefault(c => c.CompetencyApprovalSignCode == entity.CompetencyApprovalSignCode);
            var dbCompetencyApproval = _context.CompetencyApprovals.SingleOrDefault(c => c.CompetencyApprovalCode == entity.CompetencyApprovalCode);
            _context.Entry(dbCompetencyApproval).Reference(p => p.Audit).Load();

            // Stamps the last signer and time on the parent approval in both directions, so its
            // Audit is written as modified even when its Status is left as it is.
            dbCompetencyApproval.Audit.ModificationDate = entity.SignatureDate;
            dbCompetencyApproval.Audit.ModifiedBy = entity.UserCode;

            // Inverse path, for example with a signature at step 3: step 2 becomes ReadyForAction
            // with status OnProcess and step 3 becomes NotInTurn. At step 1 there is no step 0, so
            // the whole approval goes back to Edit status.
            if (isInverse)
            {
                // Matches on the stored StepNumber of the signature, not on the incoming entity,
                // so the steps must be numbered one apart; a gap makes this return null and falls
                // into the Edit branch.
                var revsereSinature = _context.CompetencyApprovalSignatures
                .Where(c => c.CompetencyApprovalCode == dbCompetencyApprovalSignature.CompetencyApprovalCode)
                .Where(p => p.StepNumber == (dbCompetencyApprovalSignature.StepNumber - 1))
                .FirstOrDefault();
                if (revsereSinature != null)
                {
                    revsereSinature.Turn = (int)EnumApprovalSignatureTurn.ReadyForAction;
                    revsereSinature.Approved = (int)EnumSignatureApprovalStatus.OnProcess;
                    // SetValues at the end copies every scalar from entity onto the stored row, so
                    // the sender's step is set NotInTurn on entity.
                    entity.Turn = (int)EnumApprovalSignatureTurn.NotInTurn;
                    // The row is already tracked, so this forces every column to be written rather
                    // than only the two that changed.
                    _context.Entry(revsereSinature).State = EntityState.Modified;
                }
                else
                {
                    dbCompetencyApproval.Status = (int)EnumApprovalStatus.Edit;
                    _context.Entry(dbCompetencyApproval).State = EntityState.Modified;
                }
            }
            else
            {
                // Forward path, for example with steps 1 to 4: signing step 4 (the highest number
                // in the approval's signature collection) confirms the approval, and signing step
                // 2 hands the turn to step 3. The maximum is taken in memory over the navigation
                // collection, not by a database query.
                if (dbCompetencyApproval.CompetencyApprovalSignatures.Select(p => p.StepNumber).Max() == dbCompetencyApprovalSignature.StepNumber)
                {
                    dbCompetencyApproval.Status = (int)EnumApprovalStatus.Confirmed;
                    _context.Entry(dbCompetencyApproval).State = EntityState.Modified;
                }
                else
                {
                    var nextSinature = _context.CompetencyApprovalSignatures
                   .Where(c => c.CompetencyApprovalCode == dbCompetencyApprovalSignature.CompetencyApprovalCode)
                   .Where(p => p.StepNumber == (dbCompetencyApprovalSignature.StepNumber + 1))
                   .FirstOrDefault();
                    // When the next step number does not exist, no signature row gets the turn and
                    // the approval status stays as it is.
                    if (nextSinature != null)
                    {
                        nextSinature.Turn = (int)EnumApprovalSignatureTurn.ReadyForAction;
                        _context.Entry(nextSinature).State = EntityState.Modified;
                    }
                }
            }

            // Runs last, on every path, so the signer's values from the entity, including any Turn
            // change made in the inverse branch, overwrite the stored signature row.
            _context.Entry(dbCompetencyApprovalSignature).CurrentValues.SetValues(entity);
        }

        /// <summary>
        /// Returns the employee code of whoever fills the role given by userType. Depending on the
        /// role it is found from employeeId, from the division code in hirarchyCode or from
        /// otherSectionCode. When no row matches, the result is the default of the projected
        /// column.
        /// </summary>
        public int? GetEmployeeMangerCode(int employeeId, int userType, string hirarchyCode = "", string otherSectionCode = "")
        {

            int? managerCode = 0;


            switch (userType)
            {
                // An ordinary employee acts for themselves, so no query is made.
                case (int)Sys_UserType.Employee:
                    managerCode = employeeId;
                    break;
                case (int)Sys_UserType.Section_Manager:
                {
                    // The navigation in the projection becomes a join, so this is one query that
                    // reads the manager of the employee's section.
                    managerCode = _context.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Dept_Manager:
                {
                    managerCode = _context.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.EmployeesExtend.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Division_Manager:
                case (int)Sys_UserType.Plant_Manager:
                case (int)Sys_UserType.Plant_HRManager:
                case (int)Sys_UserType.Plant_Financialmanager:
                {
                    // These plant-wide roles ignore employeeId and take the first security user of
                    // that user type; with no ordering, which user is returned is not defined when
                    // several share the type.
                    managerCode = _context.SecurityUser.AsNoTracking().Where(w => w.UserTypeCode == userType).Select(a => a.EmployeeCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Plant_Manager_exclusive:
                {
                    managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Plant_Manager_manufacturing:
                {
                    managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Direct_Manager:
                {
                    managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Location.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Section_Manager_assistant:
                {
                    // The assistant roles ignore employeeId and read the section named by
                    // otherSectionCode, going up to its department or division manager in the two
                    // cases that follow.
                    managerCode = _context.Sections.AsNoTracking().Where(w => w.SectionCode == otherSectionCode).Select(e => e.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Department_Manager_assistant:
                {
                    managerCode = _context.Sections.AsNoTracking().Where(w => w.SectionCode == otherSectionCode).Select(e => e.Department.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Division_Manager_assistant:
                {
                    managerCode = _context.Sections.AsNoTracking().Where(w => w.SectionCode == otherSectionCode).Select(e => e.Department.Division.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Personal_HRManager:
                {
                    // The pattern repeated through DirectorOfHumanResources: a non-empty
                    // hirarchyCode is used directly as a division code, and otherwise the division
                    // is reached through the employee's section, then department, then division.
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        managerCode = _context.Divisions.AsNoTracking().Where(w => w.DivisionCode == hirarchyCode).Select(e => e.PersonalManagerCode).FirstOrDefault();
                    }
                    else
                    {
                        managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.PersonalManagerCode).FirstOrDefault();
                    }
                }
                break;
                case (int)Sys_UserType.HR_Manager:
                {
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        managerCode = _context.Divisions.AsNoTracking().Where(w => w.DivisionCode == hirarchyCode).Select(e => e.HRManagerCode).FirstOrDefault();
                    }
                    else
                    {
                        managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.HRManagerCode).FirstOrDefault();
                    }
                }
                break;
                case (int)Sys_UserType.Chief_accountant:
                {
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        managerCode = _context.Divisions.AsNoTracking().Where(w => w.DivisionCode == hirarchyCode).Select(e => e.ChiefAccountantCode).FirstOrDefault();
                    }
                    else
                    {
                        managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.ChiefAccountantCode).FirstOrDefault();
                    }
                }
                break;
                case (int)Sys_UserType.FinancialControler:
                {
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        managerCode = _context.Divisions.AsNoTracking().Where(w => w.DivisionCode == hirarchyCode).Select(e => e.FinancialControlerCode).FirstOrDefault();
                    }
                    else
                    {
                        managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.FinancialControlerCode).FirstOrDefault();
                    }
                }
                break;
                case (int)Sys_UserType.FinancialControler2:
                {
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        managerCode = _context.Divisions.AsNoTracking().Where(w => w.DivisionCode == hirarchyCode).Select(e => e.FinancialControlerCode2).FirstOrDefault();
                    }
                    else
                    {
                        managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.FinancialControlerCode2).FirstOrDefault();
                    }
                }
                break;
                case (int)Sys_UserType.GeneralManager:
                {
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        managerCode = _context.Divisions.AsNoTracking().Where(w => w.DivisionCode == hirarchyCode).Select(e => e.GeneralManagerCode).FirstOrDefault();
                    }
                    else
                    {
                        managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.GeneralManagerCode).FirstOrDefault();
                    }
                }
                break;
                case (int)Sys_UserType.GovernmentRelationsOfficer:
                {
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        managerCode = _context.Divisions.AsNoTracking().Where(w => w.DivisionCode == hirarchyCode).Select(e => e.GovernmentRelationsOfficer).FirstOrDefault();
                    }
                    else
                    {
                        managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.GovernmentRelationsOfficer).FirstOrDefault();
                    }
                }
                break;
                case (int)Sys_UserType.DirectorOfHumanResources:
                {
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        managerCode = _context.Divisions.AsNoTracking().Where(w => w.DivisionCode == hirarchyCode).Select(e => e.DirectorOfHumanResourcesCode).FirstOrDefault();
                    }
                    else
                    {
                        managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.DirectorOfHumanResourcesCode).FirstOrDefault();
                    }
                }
                break;
                case (int)Sys_UserType.ManagerCode4:
                {
                    // The ManagerCode4 to ManagerCode9 cases each take two round trips: first the
                    // employee's code for that org level, then that org unit's manager.
                    var org4Code = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Org4Code).FirstOrDefault();
                    managerCode = _context.Org4.AsNoTracking().Where(w => w.Org4Code == org4Code).Select(e => e.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.ManagerCode5:
                {
                    var org5Code = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Org5Code).FirstOrDefault();
                    managerCode = _context.Org5.AsNoTracking().Where(w => w.Org5Code == org5Code).Select(e => e.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.ManagerCode6:
                {
                    var org6Code = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Org6Code).FirstOrDefault();
                    managerCode = _context.Org6.AsNoTracking().Where(w => w.Org6Code == org6Code).Select(e => e.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.ManagerCode7:
                {
                    var org7Code = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Org7Code).FirstOrDefault();
                    managerCode = _context.Org7.AsNoTracking().Where(w => w.Org7Code == org7Code).Select(e => e.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.ManagerCode8:
                {
                    var org8Code = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Org8Code).FirstOrDefault();
                    // The query projects a single scalar, so leaving out AsNoTracking here and in
                    // the GeneralType and Project lookups tracks nothing.
                    managerCode = _context.Org8.Where(w => w.Org8Code == org8Code).Select(e => e.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.ManagerCode9:
                {
                    var org9Code = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Org9Code).FirstOrDefault();
                    managerCode = _context.Org9.AsNoTracking().Where(w => w.Org9Code == org9Code).Select(e => e.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.GeneralType:
                {
                    // GeneralType and Project use the same two-step lookup as the org levels: the
                    // employee's code first, then that row's manager.
                    var generalTypeCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.GeneralTypeCode).FirstOrDefault();
                    managerCode = _context.GeneralTypes.Where(w => w.GeneralTypeCode == generalTypeCode).Select(e => e.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Project:
                {
                    var projectCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.ProjectCode).FirstOrDefault();
                    managerCode = _context.Projects.Where(w => w.ProjectCode == projectCode).Select(e => e.ManagerCode).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Manager2_Section:
                {
                    // The Manager2 roles read the second manager column of the section or of the
                    // employee's extended record.
                    managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.ManagerCode2).FirstOrDefault();
                }
                break;
                case (int)Sys_UserType.Manager2_Employee:
                {
                    managerCode = _context.Employees.AsNoTracking().Where(w => w.EmployeeCode == employeeId).Select(e => e.EmployeesExtend.ManagerCode2).FirstOrDefault();
                }
                break;
                default:
                {
                    // Any user type with no case above, such as 60, is looked up like the
                    // plant-wide roles when it is above 50; an unlisted type of 50 or less falls
                    // back to employeeId itself, as for Employee.
                    if (userType > 50)
                    {
                        managerCode = _context.SecurityUser.AsNoTracking().Where(w => w.UserTypeCode == userType).Select(a => a.EmployeeCode).FirstOrDefault();
                    }
                    else
                    {
                        managerCode = employeeId;
                    }
                }
                break;
            }
            return managerCode;
        }
    }


}
