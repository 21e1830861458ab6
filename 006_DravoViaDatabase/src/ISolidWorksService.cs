/*
 * Contract for connecting and disconnecting by connection string, reporting SWResult outcomes.
 */
namespace DravoVia.Database
{
    public interface ISolidWorksService
    {
        string ConnectionString { get; }
        bool IsConnected { get; }
        SWResult Connect(string connectionString);
        SWResult Disconnect();
    }
}
