/*
 * Two interfaces each expose one settable property, CreateModify or CreateModifyNavigation.
 */
namespace SharedKernel.Global.Entities {
    public interface IAudit {
        CreateModify Audit { get; set; }
    }
    public interface IAuditNavigation {
        CreateModifyNavigation AuditNavigation { get; set; }
    }
}
