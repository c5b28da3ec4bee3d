/*
 * Declares one call that turns a list of security users into employee DTOs.
 */
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.IRepositories;

public interface ICommonRepo 
{
    List<EmployeeDto> GetToMailingList(List<SecurityUser> users);
}
