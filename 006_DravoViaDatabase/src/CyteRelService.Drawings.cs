/*
 * Loads a job's drawings from tbl_Drawings into the caller's list, then enriches them with two
 * follow-up queries: ProdGuid is matched in tbl_ProductDefinitions to set ProductGuid, and
 * ProductGuid is matched in tbl_Products to set ProductCode from PieceMark. All three queries run
 * under lockObject on the shared sqlConnection. Each later query is built from values the previous
 * step filled in, so the steps must stay in this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Data;
using Object = System.Object;

namespace DravoVia.Database
{
    public partial class CyteRelService
    {
        public PtResult ReadDrawings(PtJob job, List<PtDrawing> drawings)
        {
            if (!IsConnected)
            {
                return new PtResult(false, "Couldn't read drawings from SQL database. No Production Database connection.", -1);
            }

            if (drawings == null)
            {
                return new PtResult(false, "Couldn't read drawings from SQL database. No drawings List.", -1);
            }

            List<PtJob> projectJobs = new List<PtJob>();
            // ReadJobs runs before the lock is taken, and a failed result from it is handed back
            // unchanged.
            PtResult jobsResult = this.ReadJobs(projectJobs);
            if (!jobsResult.Success)
            {
                return jobsResult;
            }

            lock (lockObject)
            {
                string sqlDrawingsQueryJobBased = $@"SELECT * FROM tbl_Drawings WHERE JobID = '{job.Guid}'";
                using (SqlCommand cmdReadJobs = new SqlCommand(sqlDrawingsQueryJobBased, sqlConnection))
                {
                    using (SqlDataReader drawingsReader = cmdReadJobs.ExecuteReader())
                    {
                        while (drawingsReader.Read())
                        {
                            PtDrawing drawing = new PtDrawing
                            {
                                Guid = (Guid)drawingsReader["DrawingGuid"],
                                SheetNum = (string)drawingsReader["SheetNum"],
                                ProdGuid = (Guid)drawingsReader["ProdGuid"],
                                Job = job
                            };

                            // Nullable date columns come back as DBNull, so a date is assigned
                            // only when a value is present and otherwise keeps the PtDrawing
                            // default.
                            if (drawingsReader["ReleaseDate"].GetType() != typeof(DBNull))
                                drawing.ReleaseDate = (DateTime)drawingsReader["ReleaseDate"];
                            if (drawingsReader["RevisionDate"].GetType() != typeof(DBNull))
                                drawing.RevisionDate = (DateTime)drawingsReader["RevisionDate"];


                            // RevisionID is set only when RevisionNum is non-null and RevisionInfo
                            // is a non-empty string. RevisionNum is read as text, so int.Parse
                            // throws on anything non-numeric and the exception leaves the method.
                            if (drawingsReader["RevisionNum"].GetType() != typeof(DBNull) &&
                                !(String.IsNullOrEmpty((string)drawingsReader["RevisionInfo"])))
                            {
                                drawing.RevisionID = int.Parse((string)drawingsReader["RevisionNum"]);
                            }

                            drawings.Add(drawing);
                        }
                    }
                }

                // Are there no drawings?  If so, leave now; there's nothing more to do
                if (drawings.Count == 0)
                {
                    // This early return also keeps the OR-joined queries below from being built
                    // with no conditions at all.
                    return new PtResult(true);
                }

                // Retrieve all the ProductGuids based on ProdGuids
                string sqlproductDefinitionsQuery_ByGuid = "SELECT * FROM tbl_ProductDefinitions WHERE ";
                // Each drawing appends " Guid = '...' OR". With two drawings the clause reads
                // "Guid = 'a' OR Guid = 'b' OR", and duplicate GUIDs just repeat a condition.
                foreach (PtDrawing drawing in drawings)
                {
                    sqlproductDefinitionsQuery_ByGuid += $" Guid = '{drawing.ProdGuid}' OR";
                }
                // Dropping the last two characters removes the trailing OR but keeps its leading
                // space, which separates the final GUID from the ORDER BY appended next.
                sqlproductDefinitionsQuery_ByGuid = sqlproductDefinitionsQuery_ByGuid.Remove(sqlproductDefinitionsQuery_ByGuid.Length - 2);
                sqlproductDefinitionsQuery_ByGuid += "ORDER BY Guid ASC";

                using (SqlCommand cmdReadProdDefs = new SqlCommand(sqlproductDefinitionsQuery_ByGuid, sqlConnection))
                {
                    using (SqlDataReader Reader = cmdReadProdDefs.ExecuteReader())
                    {
                        while (Reader.Read())
                        {
                            // Every drawing sharing this row's Guid gets the row's ProductGuid, so
                            // one definition row can update several drawings. The filter rescans
                            // the whole list for each row.
                            List<PtDrawing> drawings_ByProdGuid = drawings.Where(x => x.ProdGuid == (Guid)Reader["Guid"]).ToList();
                            if (drawings_ByProdGuid.Count > 0)
                            {
                                foreach (PtDrawing drawing in drawings_ByProdGuid)
                                {
                                    drawing.ProductGuid = (Guid)Reader["ProductGuid"];
                                }
                            }
                        }
                    }
                }

                string sqlproductsQuery_ByProductGuid = "SELECT * FROM tbl_Products WHERE ";
                // Same OR-list construction as above, keyed on the ProductGuid values just filled
                // in.
                foreach (PtDrawing drawing in drawings)
                {
                    sqlproductsQuery_ByProductGuid += $" Guid = '{drawing.ProductGuid}' OR";
                }
                sqlproductsQuery_ByProductGuid = sqlproductsQuery_ByProductGuid.Remove(sqlproductsQuery_ByProductGuid.Length - 2);
                sqlproductsQuery_ByProductGuid += "ORDER BY Guid ASC";

                using (SqlCommand cmdReadProducts = new SqlCommand(sqlproductsQuery_ByProductGuid, sqlConnection))
                  
                {
                    using (SqlDataReader Reader = cmdReadProducts.ExecuteReader())
                    {
                        while (Reader.Read())
                        {
                            // PieceMark becomes ProductCode for every drawing whose ProductGuid
                            // matches the product row.
                            List<PtDrawing> drawings_ByProductGuid = drawings.Where(x => x.ProductGuid == (Guid)Reader["Guid"]).ToList();
                            if (drawings_ByProductGuid.Count > 0)
                            {
                                foreach (PtDrawing drawing in drawings_ByProductGuid)
                                {
                                    drawing.ProductCode = (string)Reader["PieceMark"];
                                }
                            }
                        }
                    }
                }
            }

            // Success is returned whether or not every drawing found a matching definition or
            // product.
            return new PtResult(true);
        }
    }
}
