/*
 * Loads the pours planned for one calendar day and links each to its job, its marks (with product,
 * part and code data) and its bed. Each step uses the GUIDs collected in the step before to build
 * the next query. GUID-keyed dictionaries of lists carry the same PtPour and PtMark objects
 * between steps, so each reader row updates every object sharing that key. Every query runs under
 * lockObject on the shared sqlConnection, one reader at a time. Beds are appended to the caller's
 * list as their rows are read, and pours are appended only at the very end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.API;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace DravoVia.Database
{
    public partial class CyteRelService : ICyteRelService
    {
        /// <summary>
        /// Fills the caller's pours and beds lists and reports the outcome in a PtResult; both
        /// lists are appended to, never cleared.
        /// </summary>
        public PtResult ReadPours(DateTime day, List<PtPour> pours, List<PtBed> beds)
        {
            // Nothing is queried without a connection, and the lists are left untouched.
            if (!IsConnected)
            {
                return new PtResult(false, "Not connected.", -1);
            }

            // A null argument is replaced by a local list so the method can run, but anything
            // added to that local list is not visible to the caller.
            if (pours == null)
            {
                pours = new List<PtPour>();
            }

            if (beds == null)
            {
                beds = new List<PtBed>();
            }

            // The static values are searched once, before the pour query, so each pour row only
            // needs a GUID comparison to get its type description.
            List<PtStaticDataValue> pSdvs = new List<PtStaticDataValue>();
            ReadStaticDataValues(pSdvs);

            Guid? ihPourTypeGuid = null;
            // The first value whose description is exactly "ih" wins (ordinal, case-sensitive
            // compare). If none matches, the GUID stays null and no pour gets a description.
            foreach (PtStaticDataValue sdv in pSdvs)
            {
                if (sdv.ValueDescription.Equals("ih"))
                {
                    ihPourTypeGuid = sdv.Guid;
                    break;
                }
            }

            //Read pours.
            Dictionary<Guid, PtPour> pourGuidKeyPourValues = new Dictionary<Guid, PtPour>();
            // Only the year, month and day of the argument reach the procedure, so the time of day
            // has no effect.
            string pourSql = $"EXEC [app].[SelPourListInfo]" +
                             $" @pYear = {day.Year}," +
                             " @pMonth = " + day.Month.ToString() + "," +
                             " @pDay = " + day.Day.ToString();
            // The lock serializes use of the shared connection, and the using blocks close the
            // reader before the lock is released.
            lock (lockObject)
            {
                using (SqlCommand cmd = new SqlCommand(pourSql, sqlConnection))
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // Every property starts at its default value (Guid.Empty for GUIDs)
                            // and is overwritten only when the column is not NULL.
                            PtPour pour = new PtPour()
                            {
                            };
                            if (!rdr["CyteRelTaskHeadersprJobGuid"].GetType().Equals(typeof(DBNull)))
                            {
                                pour.Guid = (Guid)rdr["CyteRelTaskHeadersprJobGuid"];
                            }
                            if (!rdr["CyteRelTaskHeadersBedGuid"].GetType().Equals(typeof(DBNull)))
                            {
                                pour.BedGuid = (Guid)rdr["CyteRelTaskHeadersBedGuid"];
                            }
                            if (!rdr["CyteRelTaskHeadersJobGuid"].GetType().Equals(typeof(DBNull)))
                            {
                                pour.JobGuid = (Guid)rdr["CyteRelTaskHeadersJobGuid"];
                            }
                            if (!rdr["CyteRelTaskHeadersPlanDate"].GetType().Equals(typeof(DBNull)))
                            {
                                pour.PlanDate = (DateTime)rdr["CyteRelTaskHeadersPlanDate"];
                            }
                            if (!rdr["CyteRelTaskHeadersPourTypeGuid"].GetType().Equals(typeof(DBNull)))
                            {
                                pour.PourTypeGuid = (Guid)rdr["CyteRelTaskHeadersPourTypeGuid"];
                            }

                            // PourTypeGuid is compared with the nullable GUID found above. For
                            // example, a pour whose type GUID equals that "ih" value gets the
                            // description "ih", and any other pour keeps its default.
                            if (ihPourTypeGuid != null)
                            {
                                if (pour.PourTypeGuid == ihPourTypeGuid)
                                {
                                    pour.PourTypeDescription = "ih";
                                }
                            }

                            // Pours whose job column was NULL or empty keep Guid.Empty here and
                            // are dropped. Dictionary.Add throws ArgumentException if two kept
                            // rows share a pour GUID.
                            if (pour.JobGuid != Guid.Empty)
                            {
                                pourGuidKeyPourValues.Add(pour.Guid, pour);
                            }
                        }
                    }
                }
            }

            // An empty day is still a success, but no further queries run and neither list is
            // changed.
            if (pourGuidKeyPourValues.Count < 1)
            {
                return new PtResult(true, "No matching data.", -1);
            }

            // All jobs are read once and matched in memory. A pour with no matching job keeps its
            // default Job.
            List<PtJob> jobs = new List<PtJob>();
            ReadJobs(jobs);
            foreach (PtPour pour in pourGuidKeyPourValues.Values)
            {
                PtJob job = jobs.Where(j => j.Guid == pour.JobGuid).FirstOrDefault();
                if (job != null)
                { 
                    pour.Job = job;
                }
            }
                
            //Read pour marks.
            string pourMarkSql = "SELECT * from [app].[cyteRelTaskMarks]" +
                                " WHERE";
            foreach (PtPour pour in pourGuidKeyPourValues.Values)
            {
                if (pourMarkSql.EndsWith("NULL"))
                {
                    pourMarkSql = pourMarkSql + $" (cyteRelTaskMarksprJobGuid = convert(uniqueidentifier,'{pour.Guid}'))";
                }
                else
                {
                    pourMarkSql = pourMarkSql + $" OR (cyteRelTaskMarksprJobGuid = convert(uniqueidentifier,'{pour.Guid}'))";
                }
            }
            // Groups marks by the product GUID from the mark row, so one product row later updates
            // every mark that refers to it.
            Dictionary<Guid, List<PtMark>> productGuidKeyMarkList = new Dictionary<Guid, List<PtMark>>();
            lock (lockObject)
            {
                using (SqlCommand cmd = new SqlCommand(pourMarkSql, sqlConnection))
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // A NULL product column leaves the mark's GUID as Guid.Empty, so all
                            // such marks share one group.
                            PtMark mark = new PtMark();
                            if (!rdr["cyteRelTaskMarksProductGuid"].GetType().Equals(typeof(DBNull)))
                            {
                                mark.Guid = (Guid)rdr["cyteRelTaskMarksProductGuid"];
                            }

                            // Each mark is attached to its pour through the dictionary built
                            // above. The indexer throws KeyNotFoundException if a row names a pour
                            // that was not kept there.
                            Guid pourGuid = (Guid)rdr["cyteRelTaskMarksprJobGuid"];
                            pourGuidKeyPourValues[pourGuid].Marks.Add(mark);

                            if (productGuidKeyMarkList.ContainsKey(mark.Guid))
                            {
                                productGuidKeyMarkList[mark.Guid].Add(mark);
                            }
                            else
                            {
                                productGuidKeyMarkList.Add(mark.Guid, new List<PtMark> { mark });
                            }
                        }
                    }
                }
            }

            //Read product guid and mark number.
            string productTableSql = "SELECT productProductGuid," +
                                  " productMarkNum," +
                                  " productBedGuid" +
                                  " FROM [jm].[product]" +
                                  " WHERE";
            // Each group was created holding one mark, so First() always succeeds and gives one
            // representative GUID per distinct product.
            foreach (List<PtMark> marks in productGuidKeyMarkList.Values)
            {
                PtMark mark = marks.First();
                if (productTableSql.EndsWith("NULL"))
                {
                    productTableSql = productTableSql + $" (productGuid = convert(uniqueidentifier,'{mark.Guid}'))";
                }
                else
                {
                    productTableSql = productTableSql + $" OR (productGuid = convert(uniqueidentifier,'{mark.Guid}'))";
                }
            }
            // Re-groups the same mark objects by JobProductGuid, the key for the next query.
            Dictionary<Guid, List<PtMark>> productProductGuidKeyMarkList = new Dictionary<Guid, List<PtMark>>();
            lock (lockObject)
            {
                using (SqlCommand cmd = new SqlCommand(productTableSql, sqlConnection))
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            Guid productGuid = (Guid)rdr["productGuid"];
                            // Every mark in the group gets the same row values, so identical
                            // products are resolved with one row.
                            foreach (PtMark mark in productGuidKeyMarkList[productGuid])
                            {
                                if (!rdr["productProductGuid"].GetType().Equals(typeof(DBNull)))
                                {
                                    mark.JobProductGuid = (Guid)rdr["productProductGuid"];
                                }

                                if (!rdr["productMarkNum"].GetType().Equals(typeof(DBNull)))
                                {
                                    // The first character of the mark number is dropped: "A12"
                                    // becomes "12", and a one-character value becomes an empty
                                    // string. An empty column value makes Substring throw
                                    // ArgumentOutOfRangeException.
                                    mark.MarkNumber = ((string)rdr["productMarkNum"]).Substring(1);
                                }

                                // A mark whose product column was NULL keeps JobProductGuid as
                                // Guid.Empty and is grouped under that key.
                                if (productProductGuidKeyMarkList.ContainsKey(mark.JobProductGuid))
                                {
                                    productProductGuidKeyMarkList[mark.JobProductGuid].Add(mark);
                                }
                                else
                                {
                                    productProductGuidKeyMarkList.Add(mark.JobProductGuid, new List<PtMark> { mark });
                                }
                            }
                        }
                    }
                }
            }

            //Read product.productGuid and product.PartGuid
            string partTableSql = "SELECT productGuid," +
                                  " productPartGuid" +
                                  " FROM [jm].[Product_View]" +
                                  " WHERE";
            foreach (List<PtMark> marks in productProductGuidKeyMarkList.Values)
            {
                PtMark mark = marks.First();
                if (partTableSql.EndsWith("NULL"))
                {
                    partTableSql = partTableSql + $" (productGuid = convert(uniqueidentifier,'{mark.JobProductGuid}'))";
                }
                else
                {
                    partTableSql = partTableSql + $" OR (productGuid = convert(uniqueidentifier,'{mark.JobProductGuid}'))";
                }
            }
            // Third grouping, keyed by the part GUID stored in mark.ProductGuid, which the part
            // code query below uses.
            Dictionary<Guid, List<PtMark>> productPartGuidKeyPtMark = new Dictionary<Guid, List<PtMark>>();
            lock (lockObject)
            {
                using (SqlCommand cmd = new SqlCommand(partTableSql, sqlConnection))
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            Guid productGuid = (Guid)rdr["productGuid"];
                            // Lookups assume each returned productGuid is one of the keys
                            // collected above, or the indexer throws.
                            foreach (PtMark mark in productProductGuidKeyMarkList[productGuid])
                            {
                                if (!rdr["productPartGuid"].GetType().Equals(typeof(DBNull)))
                                {
                                    mark.ProductGuid = (Guid)rdr["productPartGuid"];
                                }

                                if (productPartGuidKeyPtMark.ContainsKey(mark.ProductGuid))
                                {
                                    productPartGuidKeyPtMark[mark.ProductGuid].Add(mark);
                                }
                                else
                                {
                                    productPartGuidKeyPtMark.Add(mark.ProductGuid, new List<PtMark> { mark });
                                }
                            }
                        }
                    }
                }
            }

            //Read product code.
            string partTableSql2 = "SELECT partGuid," +
                                   " partCode" +
                                   " FROM [jm].[part_table]" +
                                   " WHERE";
            foreach (List<PtMark> marks in productPartGuidKeyPtMark.Values)
            {
                PtMark mark = marks.First();
                if (partTableSql2.EndsWith("NULL"))
                {
                    partTableSql2 = partTableSql2 + $" (partGuid = convert(uniqueidentifier,'{mark.ProductGuid}'))";
                }
                else
                {
                    partTableSql2 = partTableSql2 + $" OR (partGuid = convert(uniqueidentifier,'{mark.ProductGuid}'))";
                }
            }
            // Final mark step: only Code is set here, so no further grouping is built.
            lock (lockObject)
            {
                using (SqlCommand cmd = new SqlCommand(partTableSql2, sqlConnection))
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            Guid partGuid = (Guid)rdr["partGuid"];
                            foreach (PtMark mark in productPartGuidKeyPtMark[partGuid])
                            {
                                if (!rdr["partCode"].GetType().Equals(typeof(DBNull)))
                                {
                                    mark.Code = (string)rdr["partCode"];
                                }
                            }
                        }
                    }
                }
            }

            //Read Bed Info
            string bedSql = "SELECT bedGuid, bedNumber" +
                  " FROM  [jm].[bed]" +
                  " WHERE";
            // Groups pours by bed GUID while the bed query is built, so one bed row can be linked
            // to all of that bed's pours.
            Dictionary<Guid, List<PtPour>> bedGuidKeyPours = new Dictionary<Guid, List<PtPour>>();
            foreach (PtPour pour in pourGuidKeyPourValues.Values)
            {
                if (bedSql.EndsWith("NULL"))
                {
                    bedSql = bedSql + $" (bedGuid = convert(uniqueidentifier,'{pour.BedGuid}'))";
                }
                else
                {
                    bedSql = bedSql + $" OR (bedGuid = convert(uniqueidentifier,'{pour.BedGuid}'))";
                }

                if (bedGuidKeyPours.ContainsKey(pour.BedGuid))
                {
                    bedGuidKeyPours[pour.BedGuid].Add(pour);
                }
                else
                {
                    bedGuidKeyPours.Add(pour.BedGuid, new List<PtPour> { pour });
                }
            }
            lock (lockObject)
            {
                using (SqlCommand cmd = new SqlCommand(bedSql, sqlConnection))
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // A new PtBed is made per row. Pours on the same bed share this one
                            // instance, because they are all linked from the same group.
                            PtBed bed = new PtBed();
                            if (!rdr["bedGuid"].GetType().Equals(typeof(DBNull)))
                            {
                                bed.Guid = (Guid)rdr["bedGuid"];
                            }

                            if (!rdr["bedNumber"].GetType().Equals(typeof(DBNull)))
                            {
                                bed.BedNo = (string)rdr["bedNumber"];
                            }

                            // The link is made in both directions: the pour points to its bed and
                            // the bed lists its pours.
                            foreach (PtPour pour in bedGuidKeyPours[bed.Guid])
                            {
                                pour.Bed = bed;
                                bed.Pours.Add(pour);
                            }
                            // Only beds returned by the query reach the caller. A pour whose bed
                            // has no row keeps its default Bed.
                            beds.Add(bed);
                        }
                    }
                }
            }

            // Pours are appended in the dictionary's enumeration order, after all the linking
            // above has finished.
            pours.AddRange(pourGuidKeyPourValues.Values);
            return new PtResult(true);
        }
    }
}
