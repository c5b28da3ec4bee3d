/*
 * Enum naming three audit kinds: Create, Update and Delete.
 */
namespace LoggingDB
{
    public enum AuditTypes
    {
        Create,
        Update,
        Delete
    }
}
