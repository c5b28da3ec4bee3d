namespace LoggingDB
{
    /// <summary>
    /// An entity whose old or new state an audit row carries.
    /// </summary>
    public interface IAuditModel
    {
    }
}
