/*
 * Reads two resource tables into caller-supplied lists: tbl_Resources rows become PtFabricator
 * objects and tbl_Beds rows become PtBed objects. Both methods follow the same pattern. Each
 * checks IsConnected, runs a plain SELECT under lockObject, skips any row with a null in a
 * required column, and turns any exception into a failed PtResult carrying the exception text.
 * Beds carry a FabricatorGUID that relates them to fabricator records by GUID.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Data;
using Object = System.Object;

namespace DravoVia.Database
{
    public partial class CyteRelService
    {
        public PtResult ReadFabricators(List<PtFabricator> fabs)
        {
            if (!IsConnected)
            {
                return new PtResult(false, "Couldn't read fabs from SQL database. No Production Database connection.", -1);
            }

            if (fabs == null)
            {
                fabs = new List<PtFabricator>();
            }

            try
            {
                // The lock serialises use of the shared sqlConnection with the other readers of
                // this class, and it is released even when the catch below runs.
                lock (lockObject)
                {
                    string sqlresourcesQuery = "SELECT * FROM tbl_Resources";
                    var cmdreadResources = new SqlCommand(sqlresourcesQuery, sqlConnection)
                    {
                        CommandType = CommandType.Text
                    };
                    using (SqlDataReader Reader = cmdreadResources.ExecuteReader())
                    {
                        // An empty table returns null instead of a PtResult, so callers get null
                        // rather than a success or failure result.
                        if (Reader.HasRows)
                        {
                            while (Reader.Read())
                            {
                                //used to check for null values
                                if (!(Reader["ResourceGUID"] is DBNull)
                                    && !(Reader["ResourceName"] is DBNull)
                                    && !(Reader["AddressBookCompanyGUID"] is DBNull)
                                    && !(Reader["Units"] is DBNull))
                                {
                                    // A row reaches here only when all four required columns are
                                    // non-null. Rows with a null are dropped without any count or
                                    // message.
                                    PtFabricator fab = new PtFabricator
                                    {
                                        Guid = (Guid)Reader["ResourceGUID"],
                                        Name = (string)Reader["ResourceName"],
                                        AddressBookGuid = (Guid)Reader["AddressBookCompanyGUID"],
                                        Units = (string)Reader["Units"],
                                    };
                                    fabs.Add(fab);
                                }
                            }
                        }
                        else
                        {
                            return null;
                        }
                        Reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // The (Guid) and (string) casts throw when a column holds another type. That and
                // any SQL error end up here, with the exception's ToString output appended to the
                // message and code -1.
                return new PtResult(false, "Couldn't read fabs from SQL database. Exception: " + e, -1);
            }
            // Success is reported even if every row was skipped for nulls.
            return new PtResult(true);
        }

        public PtResult ReadBeds(List<PtBed> beds)
        {
            if (!IsConnected)
            {
                return new PtResult(false, "Couldn't read beds from SQL database. No Production Database connection.", -1);
            }

            if (beds == null)
            {
                beds = new List<PtBed>();
            }
            try
            {
                lock (lockObject)
                {
                    string sqlbedsQuery = "SELECT * FROM tbl_Beds";
                    var cmdreadBeds = new SqlCommand(sqlbedsQuery, sqlConnection)
                    {
                        CommandType = CommandType.Text
                    };
                    using (SqlDataReader Reader = cmdreadBeds.ExecuteReader())
                    {
                        if (Reader.HasRows)
                        {

                            while (Reader.Read())
                            {
                                //used to check for null values
                                if (!(Reader["BedGUID"] is DBNull)
                                    && !(Reader["BedNumber"] is DBNull)
                                    && !(Reader["FormWidth"] is DBNull)
                                    && !(Reader["Length"] is DBNull)
                                    && !(Reader["Width"] is DBNull)
                                    && !(Reader["Height"] is DBNull)
                                    && !(Reader["FabricatorGUID"] is DBNull))
                                {
                                    // All seven listed columns must be non-null. The four size
                                    // values are unboxed as double, so those columns must hold SQL
                                    // float values, and FormWidth is stored into FormLen.
                                    PtBed bed = new PtBed
                                    {
                                        Guid = (Guid)Reader["BedGUID"],
                                        BedNo = (string)Reader["BedNumber"],
                                        FormLen = (double)Reader["FormWidth"],
                                        BedLen = (double)Reader["Length"],
                                        BedWidth = (double)Reader["Width"],
                                        BedHeight = (double)Reader["Height"],
                                        FabricatorGUID = (Guid)Reader["FabricatorGUID"],
                                    };
                                    beds.Add(bed);
                                }
                            }
                        }
                        else
                        {
                            // Same null-instead-of-result behaviour as ReadFabricators when
                            // tbl_Beds has no rows.
                            return null;    
                        }
                        Reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures come back with the exception's ToString output and code -1, as in
                // ReadFabricators.
                return new PtResult(false, "Failed to read beds from SQL databse. Exception: " + ex, -1);
            }
            return new PtResult(true);
        }
    }
}
