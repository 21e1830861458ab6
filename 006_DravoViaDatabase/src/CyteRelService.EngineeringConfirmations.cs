/*
 * Reads the engineering confirmations of one job and fills in each one's product, mark, bed
 * position and pour details. It runs in two stages on the shared connection while holding the
 * lock. The first stage reads the base rows from a view, then runs three lookup queries keyed by
 * the GUIDs found there. The second stage needs the product and pour GUIDs from the first, then
 * runs two more queries. Results reach the caller by being added to the list passed in, and the
 * returned PtResult reports success or why the read stopped.
 */
using Microsoft.Data.SqlClient;
using System.Net.NetworkInformation;
using DravoVia.API;

namespace DravoVia.Database;

public partial class CyteRelService:ICyteRelService
{
	/// <summary>
	/// Each lookup query is built as a chain of "GUID='x' or GUID='y'" terms from the collected
	/// GUIDs, and the results are stored in dictionaries keyed by GUID.
	/// </summary>
	public PtResult ReadEngineeringConfirmations(List<PtEngineeringConfirmation> ecs, PtJob job)
    {
        // Fails with code -1 before any SQL runs if the connection is not open.
        if (!IsConnected)
        {
            return new PtResult(false, "connection could not be established before call", -1);
        }

        // A null list is replaced by a local one, so the rows read then stay inside this method.
        if (ecs == null)
        {
            ecs = new List<PtEngineeringConfirmation>();
        }
        // Every command below uses the shared sqlConnection, so the whole read runs under one
        // lock.
        lock (lockObject)
        {
            using (var sqlcommand = new SqlCommand($"declare @ProductsCount int;select @ProductsCount=count(GUID) from tblJobProduct where GCRecord is null and IsHaveEngineerConfirmation=1 and JobGUID='{job.Guid}'", sqlConnection))
            {
                var number = (int)sqlcommand.ExecuteScalar();
            }
            var dctPieceListNamesToEngConfn = new Dictionary<string, PtEngineeringConfirmation>();
            // Reads the base row of each piece list for the job from the view, filtered by the
            // job's GUID.
            using (var sql = new SqlCommand($"select pieceList.name,pieceList.Description,pieceList.ProdGUID,pieceList.PourGUID,pieceList.MarkGUID,pieceList.zonename,pieceList.pourDate from vwEngineeringConfirmations as pieceList where pieceList.JobGUID='{job.Guid}'", sqlConnection))
            {
                using var reader = sql.ExecuteReader();
                while (reader.Read())
                {
                    // A row with any null column is skipped entirely, so every confirmation added
                    // has all seven fields set.
                    if (reader["name"] is DBNull ||
                        reader["Description"] is DBNull ||
                        reader["ProdGUID"] is DBNull ||
                        reader["PourGUID"] is DBNull ||
                        reader["MarkGUID"] is DBNull
                       || reader["zonename"] is DBNull
                       || reader["pourDate"] is DBNull

                        )
                    {
                        continue;
                    }
                    var ec = new PtEngineeringConfirmation();
                    ec.Name = (string)reader["name"];
                    ec.Description = (string)reader["Description"];
                    ec.JobProductGUID = (Guid)reader["ProdGUID"];
                    ec.ManufacturingPieceListGUID = (Guid)reader["PourGUID"];
                    ec.MarkGUID = (Guid)reader["MarkGUID"];
                    ec.Location = (string)reader["zonename"];
                    ec.PourDate = (DateTime)reader["pourDate"];
                    // Job name and number come from the job argument, not from the database.
                    ec.JobName = job.Description;
                    ec.JobNumber = job.Number;
                    ecs.Add(ec);
                    dctPieceListNamesToEngConfn.Add(ec.Name, ec);
                }
            }
            // Without at least one confirmation the WHERE clauses below would end in a bare "=",
            // so the method stops here. Items already in a caller's list count toward this check.
            if (ecs.Count==0)
            {
                return new PtResult(false, "query didn't return any PieceLists", -1);

            }

            // The first GUID goes straight after "="; each later one is added as " or GUID='...'".
            // For example, job products A and B give "... where GUID='A' or GUID='B'". A repeated
            // GUID only repeats a term.
            string s = "select GUID,ProductMasterGUID as ProdGUID from tblJobProduct where GUID=";
            string s2 = "select GUID,MarkNumber from tblJobMarkMaster where GUID=";
            string s3 = "SELECT GUID, Discharge AS BedPosition, PourGUID FROM tblManufacturingBillOfMaterial where GUID=";
            foreach (var ec in ecs)
            {
                if (s.EndsWith("="))
                {
                    s += $"'{ec.JobProductGUID}'";
                }
                else
                {
                    s += $" or GUID='{ec.JobProductGUID}'";
                }
                if (s2.EndsWith("="))
                {
                    s2 += $"'{ec.MarkGUID}'";
                }
                else
                {
                    s2 += $" or GUID='{ec.MarkGUID}'";
                }
                if (s3.EndsWith("="))
                {
                    s3 += $"'{ec.ManufacturingPieceListGUID}'";
                }
                else
                {
                    s3 += $" or GUID='{ec.ManufacturingPieceListGUID}'";
                }
            }
            // Each dictionary maps a looked-up GUID to the value read for it, and the loops
            // further down read from these by key.
            var dctJobProductToProduct = new Dictionary<Guid, Guid>();
            var dctProductToProductMaster = new Dictionary<Guid, string>();
            var dctMarkToMarkMaster = new Dictionary<Guid, string>();
            var dctBillOfMaterial = new Dictionary<Guid, Tuple<string,Guid>>();
            var dctPourToPourNum = new Dictionary<Guid, string>();

            using (var sql = new SqlCommand(s, sqlConnection))
            {
                using var reader = sql.ExecuteReader();
                while (reader.Read())
                {
                    // Rows with a null product master are left out of the map.
                    if (reader["ProdGUID"] is DBNull)
                    {
                        continue;
                    }
                    dctJobProductToProduct.Add((Guid)reader["GUID"],(Guid)reader["ProdGUID"]);

                }
            }

            using (var sql = new SqlCommand(s2, sqlConnection))
            {
                using var reader = sql.ExecuteReader();
                while (reader.Read())
                {
                    // Rows with a null mark number are left out of the map.
                    if (reader["MarkNumber"] is DBNull)
                    {
                        continue;
                    }
                    dctMarkToMarkMaster.Add((Guid)reader["GUID"], (string)reader["MarkNumber"]);

                }
            }

            // Bed position is taken from the Discharge column and turned into a string with
            // ToString. The row's own PourGUID is kept with it.
            using (var sql = new SqlCommand(s3, sqlConnection))
            {
                using var reader = sql.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["BedPosition"] is DBNull || reader["PourGUID"] is DBNull )
                    {
                        continue;
                    }
                    // Each bill-of-material GUID maps to a pair: the bed position and its pour
                    // GUID.
                    dctBillOfMaterial.Add((Guid)reader["GUID"], new Tuple<string, Guid>(reader["BedPosition"].ToString(), (Guid)reader["PourGUID"]));

                }
            }

            // The dictionary indexer throws KeyNotFoundException for any GUID whose lookup row was
            // missing or was skipped for a null value, so each confirmation needs a matching row
            // in all three lookups.
            foreach (var ec in ecs)
            {
                ec.ProductGUID = dctJobProductToProduct[ec.JobProductGUID];
                ec.MarkNumber = dctMarkToMarkMaster[ec.MarkGUID];
                ec.BedPosition = dctBillOfMaterial[ec.ManufacturingPieceListGUID].Item1;
                ec.PourGUID = dctBillOfMaterial[ec.ManufacturingPieceListGUID].Item2;

            }

            // This query can only be built now, because ProductGUID is set in the loop above.
            string joinproductmastert = "select GUID,ProductCode from tblProductMaster where GUID=";
			foreach (var ec in ecs)
			{
                if (joinproductmastert.EndsWith("="))
                {
                    joinproductmastert += $"'{ec.ProductGUID}'";
                }
                else
                {
                    joinproductmastert += $" or GUID='{ec.ProductGUID}'";
                }
            }

            // The pour master query uses the PourGUID that came from the bill-of-material lookup,
            // so it also has to follow that loop.
            string pourm = "select GUID,Day from tblManufacturingPourMaster where GUID=";
            foreach (var ec in ecs)
            {
                if (pourm.EndsWith("="))
                {
                    pourm += $"'{ec.PourGUID}'";
                }
                else
                {
                    pourm += $" or GUID='{ec.PourGUID}'";
                }
            }

            using (var sql = new SqlCommand(joinproductmastert, sqlConnection))
            {
                using var reader = sql.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["ProductCode"] is DBNull)
                    {
                        continue;
                    }
                    dctProductToProductMaster.Add((Guid)reader["GUID"], (string)reader["ProductCode"]);

                }
            }

            using (var sql = new SqlCommand(pourm, sqlConnection))
            {
                using var reader = sql.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["Day"] is DBNull)
                    {
                        continue;
                    }
                    // Day is stored as its ToString text and becomes the confirmation's PourNo.
                    dctPourToPourNum.Add((Guid)reader["GUID"],reader["Day"].ToString());
                    
                }
            }

			// This is the same rule as before: each ProductGUID and PourGUID must have a non-null
			// row, or the indexer throws.
			foreach (var ec in ecs)
			{
                ec.ProductCode = dctProductToProductMaster[ec.ProductGUID];
                ec.PourNo = dctPourToPourNum[ec.PourGUID];

                
            }
            // Success is reported only after every confirmation has all its looked-up fields
            // filled.
            return new PtResult(true);

        }
    }
}
