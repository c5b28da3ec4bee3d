/*
 * Maps seven setting names to the integers 1–7; default(ClientKeySetting) is 0, which no member
 * names.
 */
namespace SharedKernel.Global {
    public enum ClientKeySetting {
        AuditingActionEnabled = 1,
        AuditingDataEnabled = 2,
        CountryCode = 3,
        ClientHaveLogo = 4,
        DefaultDate = 5,
        BackupAndRestoreDir = 6, 
        EmployeePicPath=7

    }
}
