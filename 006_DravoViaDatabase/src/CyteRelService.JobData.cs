/*
 * Loads the marks and drawings of one job from SQL Server into lists the caller supplies. It runs
 * two queries in sequence on the shared connection under a lock. The first query collects the
 * job's products as mark items. The second collects the job's active drawing rows, turns the user
 * GUIDs on each row into user names, and keeps a drawing only if it can be paired with a mark from
 * the first query. The marks must be read first, because the drawing step matches against them.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DravoVia.Database
{
    public partial class CyteRelService : ICyteRelService
    {
        public PtResult ReadJobData(PtJob job, List<PtUser> users, List<PtMarkItem> markItems, List<PtDrawingItem> drawingItems)
        {
            // Returns early with code -1 and leaves both lists untouched when there is no
            // connection.
            if (!IsConnected)
            {
                return new PtResult(false, "Connection endpoint does not exist.  Try connecting first", -1);
            }

            // A list created here is assigned only to the parameter, so the caller never sees the
            // items added to it, but the drawing step below can still match against it.
            if (markItems==null)
            {
                markItems = new List<PtMarkItem>();
            }
            if (drawingItems == null)
            {
                drawingItems = new List<PtDrawingItem>();
            }
            // The lock covers both queries, so no other caller that locks lockObject can use
            // sqlConnection between them. The first reader is disposed before the second command
            // runs, since a connection normally allows only one open reader at a time.
            lock (lockObject)
            {
                // Marks are selected by the job's Name column matched against job.Number, while
                // the drawing query below matches on JobGUID, so both values must identify the
                // same job.
                string marksql =
                    @"Select Product.[Name], Product.[JobProductGUID], Product.UserCField4, Product.UserCField5, Product.UserCField6, Product.UserCField7" +
                    " from Product" +
                    " INNER JOIN JobProduct ON Product.JobProductGUID = JobProduct.JobProductGUID" +
                    " INNER JOIN Job ON JobProduct.JobGUID = Job.JobGUID" +
                    @" WHERE Job.Name = @JobNumber";

                using (SqlCommand sqlCmd = new SqlCommand(marksql, sqlConnection))
                {
                    // A null job number is sent as an empty string, because a null value cannot be
                    // passed to AddWithValue directly.
                    sqlCmd.Parameters.AddWithValue("@JobNumber", (object)job.Number ?? string.Empty);
                    using (SqlDataReader reader = sqlCmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            PtMarkItem item = new PtMarkItem();
                            if (!(reader["Name"] is DBNull))
                            {
                                string mark = (string)reader["Name"];
                                // Only one leading underscore is removed: "_B12" becomes "B12" and
                                // "__A" becomes "_A".
                                if (mark.StartsWith("_"))
                                {
                                    item.Mark = mark.Substring(1);
                                }
                                else
                                {
                                    item.Mark = mark;
                                }
                            }
                            if (!(reader["JobProductGUID"] is DBNull))
                            {
                                item.JobProductGUID = (Guid)reader["JobProductGUID"];
                            }

                            if (!(reader["UserCField4"] is DBNull))
                            {
                                item.UserCField4 = (string)reader["UserCField4"];
                            }

                            if (!(reader["UserCField5"] is DBNull))
                            {
                                item.UserCField5 = (string)reader["UserCField5"];
                            }

                            if (!(reader["UserCField6"] is DBNull))
                            {
                                item.UserCField6 = (string)reader["UserCField6"];
                            }

                            if (!(reader["UserCField7"] is DBNull))
                            {
                                item.UserCField7 = (string)reader["UserCField7"];
                            }
                            // Every product row is added, even one with a null Name or null GUID,
                            // and such fields keep the defaults of PtMarkItem.
                            markItems.Add(item);
                        }
                    }
                }
                // Rows whose Deactivated flag is set are excluded.
                string sql =
                    @"Select DLDrawing6.[ESinum], DLDrawing6.[EngineerCheck], DLDrawing6.[DrafterCheck], " +
                    @"DLDrawing6.[Drafter1], DLDrawing6.[Drafter2], DLDrawing6.[Drafter3], DLDrawing6.[Drafter4], " +
                    @"DLDrawing6.[JobProductGUID]" + 
                    " from DLDrawing6" +
                    " INNER JOIN JobProduct ON DLDrawing6.[JobProductGUID] = JobProduct.JobProductGUID" +
                    " INNER JOIN Job ON JobProduct.JobGUID = Job.JobGUID" +
                    @" WHERE Job.JobGUID = @JobGuid AND DLDrawing6.[Deactivated] = 0";

                using (SqlCommand sqlCmd = new SqlCommand(sql, sqlConnection))
                {
                    sqlCmd.Parameters.AddWithValue("@JobGuid", job.Guid);
                    using (SqlDataReader reader = sqlCmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            PtDrawingItem item = new PtDrawingItem();
                            // A row with a null JobProductGUID is skipped entirely, because it
                            // could not be matched to a mark.
                            if (!(reader["JobProductGUID"] is DBNull))
                            {
                                item.ProdGUID = (Guid)reader["JobProductGUID"];
                                if (!(reader["ESinum"] is DBNull))
                                {
                                    item.SheetNum = (string)reader["ESinum"];
                                }

                                if (!(reader["EngineerCheck"] is DBNull))
                                {
                                    Guid engGuid = (Guid)reader["EngineerCheck"];
                                    // First() throws InvalidOperationException if no entry in
                                    // users has this GUID, and the exception leaves the method
                                    // mid-read, with no PtResult returned. The same applies to
                                    // each of the user columns below.
                                    item.EngineerCheck = users.Where(a => a.Guid == engGuid).First().Name;
                                }
                                if (!(reader["DrafterCheck"] is DBNull))
                                {
                                    Guid engGuid = (Guid)reader["DrafterCheck"];
                                    item.DrafterCheck = users.Where(a => a.Guid == engGuid).First().Name;
                                }
                                if (!(reader["Drafter1"] is DBNull))
                                {
                                    Guid engGuid = (Guid)reader["Drafter1"];
                                    item.Drafter1 = users.Where(a => a.Guid == engGuid).First().Name;
                                }
                                if (!(reader["Drafter2"] is DBNull))
                                {
                                    Guid engGuid = (Guid)reader["Drafter2"];
                                    item.Drafter2 = users.Where(a => a.Guid == engGuid).First().Name;
                                }
                                if (!(reader["Drafter3"] is DBNull))
                                {
                                    Guid engGuid = (Guid)reader["Drafter3"];
                                    item.Drafter3 = users.Where(a => a.Guid == engGuid).First().Name;
                                }
                                if (!(reader["Drafter4"] is DBNull))
                                {
                                    Guid engGuid = (Guid)reader["Drafter4"];
                                    item.Drafter4 = users.Where(a => a.Guid == engGuid).First().Name;
                                }

                                // The mark chosen is the first one, in the order the rows were
                                // read, that shares the product GUID and contains no hyphen. For
                                // example, if a product has the marks "B12-1" and "B12", the
                                // drawing takes "B12".
                                PtMarkItem markitem = markItems.Where(a => a.JobProductGUID == item.ProdGUID).Where(a=>!a.Mark.Contains("-")).FirstOrDefault();
                                // A drawing with no matching unhyphenated mark is dropped and
                                // never reaches drawingItems.
                                if(markitem!=null)
                                {
                                    item.Mark = markitem.Mark;
                                    drawingItems.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            // Success is reported even when both queries return no rows.
            return new PtResult(true);
        }
    }
}
