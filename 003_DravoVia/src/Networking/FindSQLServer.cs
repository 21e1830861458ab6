/*
 * Enumerates visible SQL Server instances through the SqlClient data source enumerator, returning
 * null if enumeration throws for any reason.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DravoVia.Networking
{
    public static class FindSQLServer
    {
        public static DataTable GetServers()
        {
            DataTable instances = null;

            try
            {
                instances = SqlClientFactory.Instance.CreateDataSourceEnumerator().GetDataSources();
            }
            catch (Exception)
            {
            }

            return instances;
        }
    }
}
