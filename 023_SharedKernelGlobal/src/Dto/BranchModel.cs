using System.Collections.Generic;

namespace SharedKernel.Global.Dto
{
    /// <summary>
    /// A row of the ERP's Branches table, with the branch's settings attached.
    /// </summary>
    public class BranchModel
    {
        public int? BranchId { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DataBaseName { get; set; }
        public string ServerName { get; set; }
        public string LogDatabaseName { get; set; }
        public string DCenterFolderName { get; set; }
        public string PayrollDataBaseName { get; set; }
        public string PayrollServerName { get; set; }
        public List<AppSettingModel> BranchAppSettings { get; set; }
    }
}
