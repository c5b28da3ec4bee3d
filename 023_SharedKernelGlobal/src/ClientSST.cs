/*
 * Holds one member fixed at 46; default(ClientSST) is 0, not that member.
 */
namespace SharedKernel.Global
{
    public enum ClientSST
    {
        Dorlano = 46,
    }
}
