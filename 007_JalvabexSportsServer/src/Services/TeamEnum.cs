namespace Jalvabex.Sports.Server.Services
{
    public enum TeamEnum
    {
        /// <summary>
        /// The name is kept as written because members are often sent by name.
        /// </summary>
        host,
        visit
    }
}
