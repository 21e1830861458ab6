/*
 * Loads per-job marks, drawing revisions and the whole static data value table from the shared SQL
 * connection into lists the caller supplies, and offers a separate ICMP reachability check for a
 * server. Each read method first checks IsConnected and returns a failed PtResult if it is not
 * set. It then runs its query under lockObject, so only one of these commands uses sqlConnection
 * at a time. Marks and revisions depend on an earlier read: ReadMarks uses ReadJobProducts and
 * ReadDrawingRevisions uses ReadDrawings, and each returns that call's result if it fails.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using DravoVia.API;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Linq;
using System.Security.Authentication;

namespace DravoVia.Database
{
    public partial class CyteRelService : ICyteRelService
    {
        /// <summary>
        /// Reads marks from server database connection
        /// 
        /// Marks are strings not integers
        /// </summary>
        public PtResult ReadMarks(PtJob job, List<PtMark> marks, bool includeDeleted = false)
        {
            // The connection check comes first, so no query is tried on an absent connection, and
            // the failure goes back as a PtResult rather than an exception.
            if (!IsConnected)
            {
                return new PtResult(false, "Error is not connected to a data source", -1);
            }

            if (marks == null)
            {
                marks = new List<PtMark>();
            }

            // Marks are stored per job product, so the job's products are loaded first. Their
            // Guids drive the per-product query below, and their Code and ProductGuid are copied
            // onto each mark.
            List<PtJobProduct> jobProducts = new List<PtJobProduct>();

            //  Get Job Products (Guids)
            PtResult result = ReadJobProducts(job, jobProducts);
            // A failure while reading job products is returned unchanged, so the caller sees that
            // read's own message.
            if (!result.Success)
            {
                return result;
            }

            try
            {
                // One lock covers every per-product query, and the other read methods here take
                // the same lock, so none of them starts a command on sqlConnection while this
                // reader is open.
                lock (lockObject)
                {
                    //  Go through Each Job Product & Read it's  Marks

                    foreach (var jobProduct in jobProducts)
                    {
                        //  Each pass through this foreach loop a new query needs to be made
                        string sql = "SELECT * FROM [dbo].[JobProductMarks] where [ParentEntity_Guid] = @ParentEntityGuid";

                        SqlCommand cmd = new SqlCommand(sql, sqlConnection);
                        cmd.CommandType = CommandType.Text;
                        // The Guid is passed as a parameter, not joined into the SQL text, so each
                        // pass runs the same statement with a different value.
                        cmd.Parameters.AddWithValue("@ParentEntityGuid", jobProduct.Guid);

                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                PtMark m = new PtMark();
                                m.Guid = (Guid)reader["Guid"];
                                m.JobProductGuid = (Guid)reader["ParentEntity_Guid"];
                                // Tag is cast straight to string, so a NULL Tag throws
                                // InvalidCastException, which the catch below turns into a failed
                                // result.
                                m.MarkNumber = (string)reader["Tag"];
                                // Code and ProductGuid come from the job product being iterated,
                                // not from the mark row.
                                m.Code = jobProduct.Code;
                                m.ProductGuid = jobProduct.ProductGuid;

                                // Marks are appended, so entries already in the list are kept. For
                                // example, a job with two products holding 3 and 2 marks adds 5
                                // entries.
                                marks.Add(m);
                            }
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a bad cast or a SQL error, becomes a failed result
                // carrying the full exception text. Marks added before the failure stay in the
                // list.
                return new PtResult(false, "ERROR " + ex.ToString(), -1);
            }

            return new PtResult(true);

        }

        public PtResult ReadDrawingRevisions(PtJob job, List<PtDrawingRevision> drawingRevisions)
        {
            if (!IsConnected)
            {
                return new PtResult(false, "Error is not connected to a data source", -1);
            }

            //  This needs to read all the Drawings 1st
            List<PtDrawing> drawings = new List<PtDrawing>();

            // Revisions are matched to drawings by ParentEntity_Guid, so the job's drawings must
            // be read before the revision rows.
            PtResult result = ReadDrawings(job, drawings);
            if (!result.Success)
            {
                return result;
            }

            // With no drawings no row could match, so the full-table query is skipped and an empty
            // success is returned.
            if (drawings.Count == 0)
            {
                return new PtResult(true);
            }

            // The query selects every row of ParentsWithUsers with no WHERE clause, and filtering
            // to this job happens in memory below.
            string sql = "SELECT * FROM [dbo].[ParentsWithUsers]";

            // This method has no try/catch, so a SQL error or failed cast reaches the caller as an
            // exception rather than as a failed PtResult.
            lock (lockObject)
            {
                using (SqlCommand cmd = new SqlCommand(sql, sqlConnection))
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            PtDrawingRevision drawingRevision = new PtDrawingRevision();

                            // Each column is checked for DBNull before casting because unboxing
                            // DBNull throws. A NULL column leaves that property at whatever a new
                            // PtDrawingRevision holds.
                            if (!(reader["Guid"] is DBNull))
                            {
                                drawingRevision.Guid = (Guid)reader["Guid"];
                            }
                            if (!(reader["EntityType_GUID"] is DBNull))
                            {
                                drawingRevision.EntityTypeGuid = (Guid)reader["EntityType_GUID"];
                            }
                            if (!(reader["ParentEntity_Guid"] is DBNull))
                            {
                                drawingRevision.ParentEntityGuid = (Guid)reader["ParentEntity_Guid"];
                            }
                            if (!(reader["ParentEntityType_GUID"] is DBNull))
                            {
                                drawingRevision.ParentEntityTypeGuid = (Guid)reader["ParentEntityType_GUID"];
                            }
                            if (!(reader["SheetNum"] is DBNull))
                            {
                                drawingRevision.SheetNum = (string)reader["SheetNum"];
                            }
                            if (!(reader["RevisionNum"] is DBNull))
                            {
                                drawingRevision.RevisionNum = (string)reader["RevisionNum"];
                            }
                            if (!(reader["ByUser_GUID"] is DBNull))
                            {
                                drawingRevision.ByUserGUID = (Guid)reader["ByUser_GUID"];
                            }
                            if (!(reader["RevisionTimestamp"] is DBNull))
                            {
                                drawingRevision.RevisionTimestamp = (DateTime)reader["RevisionTimestamp"];
                            }
                            if (!(reader["IssueDate"] is DBNull))
                            {
                                drawingRevision.IssueDate = (DateTime)reader["IssueDate"];
                            }
                            if (!(reader["RevisionSequenceNo"] is DBNull))
                            {
                                // The cast unboxes, so RevisionSequenceNo must come back as a SQL
                                // int, and a bigint or smallint column would throw.
                                drawingRevision.RevisionSequenceNo = (int)reader["RevisionSequenceNo"];
                            }
                            if (!(reader["RevisionDescription"] is DBNull))
                            {
                                drawingRevision.RevisionDescription = (string)reader["RevisionDescription"];
                            }
                            if (!(reader["User_Name"] is DBNull))
                            {
                                drawingRevision.UserName = (string)reader["User_Name"];
                            }
                            if (!(reader["WorkStation_Name"] is DBNull))
                            {
                                drawingRevision.WorkStationName = (string)reader["WorkStation_Name"];
                            }

                            //  Add it if it is a relevant draing revision
                            foreach (var pd in drawings)
                            {
                                // Each row is compared against every drawing. With drawings A and
                                // B, a row whose parent is B is added once because of the break,
                                // while a row whose parent is any other Guid is read and dropped.
                                if (drawingRevision.ParentEntityGuid == pd.Guid)
                                {
                                    drawingRevisions.Add(drawingRevision);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return new PtResult(true);
        }

        public PtResult ReadStaticDataValues(List<PtStaticDataValue> staticDataValues)
        {
            if (!IsConnected)
            {
                return new PtResult(false, "Error is not connected to a data source", -1);
            }

            if (staticDataValues == null)
            {
                staticDataValues = new List<PtStaticDataValue>();
            }

            // The whole StaticDataValue table is loaded, since this method takes no job and
            // nothing scopes the query.
            string sql = "SELECT * FROM [dbo].[StaticDataValue]";

            lock (lockObject)
            {
                using (SqlCommand cmd = new SqlCommand(sql, sqlConnection))
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A row is kept only if both its type Guid and its own Guid are
                            // present, and a row with either one NULL is skipped without any
                            // error. Other NULL columns only leave their property unset.
                            if (!(reader["StaticDataType_Guid"] is DBNull) && !(reader["Guid"] is DBNull))
                            {
                                PtStaticDataValue staticDataValue = new PtStaticDataValue();
                                staticDataValue.StaticDataTypeGuid = (Guid)reader["StaticDataType_Guid"];
                                staticDataValue.Guid = (Guid)reader["Guid"];

                                if (!(reader["Value_Name"] is DBNull))
                                {
                                    staticDataValue.ValueName = (string)reader["Value_Name"];
                                }
                                if (!(reader["Value_Description"] is DBNull))
                                {
                                    staticDataValue.ValueDescription = (string)reader["Value_Description"];
                                }
                                if (!(reader["Value_Char"] is DBNull))
                                {
                                    staticDataValue.ValueChar = (string)reader["Value_Char"];
                                }
                                if (!(reader["Value_Int"] is DBNull))
                                {
                                    staticDataValue.ValueInt = (int)reader["Value_Int"];
                                }
                                if (!(reader["Value_Decimal"] is DBNull))
                                {
                                    // Value_Decimal is unboxed as double, so the column must
                                    // arrive as a SQL float. A SQL decimal column arrives as
                                    // System.Decimal and makes this cast throw, and the same holds
                                    // for Extra_Decimal below.
                                    staticDataValue.ValueDecimal = (double)reader["Value_Decimal"];
                                }
                                if (!(reader["Extra_Name"] is DBNull))
                                {
                                    staticDataValue.ExtraName = (string)reader["Extra_Name"];
                                }
                                if (!(reader["Extra_Description"] is DBNull))
                                {
                                    staticDataValue.ExtraDescription = (string)reader["Extra_Description"];
                                }
                                if (!(reader["Extra_Char"] is DBNull))
                                {
                                    staticDataValue.ExtraChar = (string)reader["Extra_Char"];
                                }
                                if (!(reader["Extra_Int"] is DBNull))
                                {
                                    staticDataValue.ExtraInt = (int)reader["Extra_Int"];
                                }
                                if (!(reader["Extra_Decimal"] is DBNull))
                                {
                                    staticDataValue.ExtraDecimal = (double)reader["Extra_Decimal"];
                                }
                                if (!(reader["Active"] is DBNull))
                                {
                                    staticDataValue.Active = (bool)reader["Active"];
                                }

                                // Values are appended in the order the reader returns them, and
                                // since the query has no ORDER BY that order is not fixed.
                                staticDataValues.Add(staticDataValue);
                            }
                        }
                    }
                }
            }

            return new PtResult(true);
        }

        //  Ping the Database Server to see if it is available
        public static bool PingServer(string name)
        {
            // The method is static and does not touch sqlConnection, so it can be called before
            // connecting to check the host.
            try
            {
                Ping pingSender = new Ping();
                // Sends one ICMP echo with a 500 ms timeout. A successful reply within that time
                // gives true, and a timeout or any other status gives false.
                var reply = pingSender.Send(name, 500);
                if (reply.Status == IPStatus.Success)
                    return true;

                return false;
            }
            catch (Exception)
            {
                // Exceptions, such as an unresolvable host name, come back as false rather than
                // being thrown, so false does not separate a down server from a bad name. A host
                // that blocks ICMP also gives false.
                return false;
            }
        }
    }
}
