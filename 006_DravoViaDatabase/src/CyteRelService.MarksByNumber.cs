/*
 * Looks up structural products by mark number, then checks the progress tracker for each mark in
 * the list to set CoordinationComplete. Both stages run under lockObject. The second stage depends
 * on the Guid values the first stage filled in.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using Object = System.Object;

namespace DravoVia.Database
{
    public partial class CyteRelService
    {
        public PtResult ReadMarks(string markNumber, List<PtMark> marks)    
        {
            if (!IsConnected)
            {
                return new PtResult(false, "Couldn't read Marks from SQL database. No Production Database connection.", -1);
            }

            if (marks == null)
            {
                marks = new List<PtMark>();
            }

            lock (lockObject)
            {
                string sqlmarkGUIDs_QueryMarkNumberBased_ = "SELECT * FROM tbl_StructuralProducts WHERE MarkNumber = @MarkNumber";
                using (SqlCommand cmdReadJobs = new SqlCommand(sqlmarkGUIDs_QueryMarkNumberBased_, sqlConnection))
                {
                    // The mark number is sent as a parameter, and a null mark number is sent as an
                    // empty string.
                    cmdReadJobs.Parameters.AddWithValue("@MarkNumber", markNumber ?? string.Empty);
                    using (SqlDataReader Reader = cmdReadJobs.ExecuteReader())
                    {
                        while (Reader.Read())
                        {
                            // Each matching row yields its own PtMark carrying the requested
                            // number. Its Guid is set only when ProductGeneratorGUID is non-null.
                            PtMark mark = new PtMark
                            {
                                MarkNumber = markNumber
                            };

                            Object productGenGuid = Reader["ProductGeneratorGUID"];

                            if (!(Reader["ProductGeneratorGUID"] is DBNull))
                            {
                                Guid guid = (Guid)Reader["ProductGeneratorGUID"];
                                mark.Guid = guid;
                            }
                            marks.Add(mark);
                        }
                    }
                }

                // Read the Progress Tracker
                foreach (PtMark mark in marks)
                {
                    // The loop covers every entry in marks, including any the caller added before
                    // this call, and issues one query per mark.
                    string sqlMarkGUIDs_QueryMarkNumberBased = "SELECT * FROM tbl_ProgressTrackerResults WHERE ProductGUID = '" + mark.Guid.ToString() + "'";
                    using (SqlCommand cmdReadJobs = new SqlCommand(sqlMarkGUIDs_QueryMarkNumberBased, sqlConnection))
                    {
                        using (SqlDataReader Reader = cmdReadJobs.ExecuteReader())
                        {
                            while (Reader.Read())
                            {
                                PtMark progMark = new PtMark();
                                progMark.MarkNumber = markNumber;

                                Object coordCompGuid = (Reader["CoordinationCompleteTimeStamp"]);
                                // Each result row overwrites CoordinationComplete, so the last row
                                // read decides. For example, a row with a timestamp followed by
                                // one with a null leaves it false. With no rows the flag is left
                                // untouched.
                                if (coordCompGuid is DBNull)
                                {
                                    mark.CoordinationComplete = false;
                                }
                                else
                                {
                                    mark.CoordinationComplete = true;
                                }
                            }
                        }
                    }
                }
            }
            // Success is returned once both stages finish, and exceptions are not caught here.
            return new PtResult(true);
        }
    }
}
