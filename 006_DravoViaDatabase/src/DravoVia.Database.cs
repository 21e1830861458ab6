using Microsoft.Data.SqlClient;
using System.Net.NetworkInformation;
using DravoVia.API;

namespace DravoVia.Database;

public partial class CyteRelService:ICyteRelService
{
	public PtResult ReadEngineeringConfirmations(List<PtEngineeringConfirmation> ecs, PtJob job)
    {
        if (!IsConnected)
        {
            return new PtResult(false, "connection could not be established before call", -1);
        }

        if (ecs == null)
        {
            ecs = new List<PtEngineeringConfirmation>();
        }
        lock (lockObject)
        {
            using (var sqlcommand = new SqlCommand($"declare @ProductsCount int;select @ProductsCount=count(GUID) from tblJobProduct where GCRecord is null and IsHaveEngineerConfirmation=1 and JobGUID='{job.Guid}'", sqlConnection))
            {
                var number = (int)sqlcommand.ExecuteScalar();
            }
            var dctPieceListNamesToEngConfn = new Dictionary<string, PtEngineeringConfirmation>();
            using (var sql = new SqlCommand($"select pieceList.name,pieceList.Description,pieceList.ProdGUID,pieceList.PourGUID,pieceList.MarkGUID,pieceList.zonename,pieceList.pourDate from vwEngineeringConfirmations as pieceList where pieceList.JobGUID='{job.Guid}'", sqlConnection))
            {
                using var ts = sql.ExecuteReader();
                while (ts.Read())
                {
                    if (ts["name"] is DBNull ||
                        ts["Description"] is DBNull ||
                        ts["ProdGUID"] is DBNull ||
                        ts["PourGUID"] is DBNull ||
                        ts["MarkGUID"] is DBNull
                       || ts["zonename"] is DBNull
                       || ts["pourDate"] is DBNull

                        )
                    {
                        continue;
                    }
                    var ec = new PtEngineeringConfirmation();
                    ec.Name = (string)ts["name"];
                    ec.Description = (string)ts["Description"];
                    ec.JobProductGUID = (Guid)ts["ProdGUID"];
                    ec.ManufacturingPieceListGUID = (Guid)ts["PourGUID"];
                    ec.MarkGUID = (Guid)ts["MarkGUID"];
                    ec.Location = (string)ts["zonename"];
                    ec.PourDate = (DateTime)ts["pourDate"];
                    ec.JobName = job.Description;
                    ec.JobNumber = job.Number;
                    ecs.Add(ec);
                    dctPieceListNamesToEngConfn.Add(ec.Name, ec);
                }
            }
            if (ecs.Count==0)
            {
                return new PtResult(false, "query didn't return any PieceLists", -1);

            }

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
            var dctJobProductToProduct = new Dictionary<Guid, Guid>();
            var dctProductToProductMaster = new Dictionary<Guid, string>();
            var dctMarkToMarkMaster = new Dictionary<Guid, string>();
            var dctBillOfMaterial = new Dictionary<Guid, Tuple<string,Guid>>();
            var dctPourToPourNum = new Dictionary<Guid, string>();

            using (var sql = new SqlCommand(s, sqlConnection))
            {
                using var ts = sql.ExecuteReader();
                while (ts.Read())
                {
                    if (ts["ProdGUID"] is DBNull)
                    {
                        continue;
                    }
                    dctJobProductToProduct.Add((Guid)ts["GUID"],(Guid)ts["ProdGUID"]);

                }
            }

            using (var sql = new SqlCommand(s2, sqlConnection))
            {
                using var ts = sql.ExecuteReader();
                while (ts.Read())
                {
                    if (ts["MarkNumber"] is DBNull)
                    {
                        continue;
                    }
                    dctMarkToMarkMaster.Add((Guid)ts["GUID"], (string)ts["MarkNumber"]);

                }
            }

            using (var sql = new SqlCommand(s3, sqlConnection))
            {
                using var ts = sql.ExecuteReader();
                while (ts.Read())
                {
                    if (ts["BedPosition"] is DBNull || ts["PourGUID"] is DBNull )
                    {
                        continue;
                    }
                    dctBillOfMaterial.Add((Guid)ts["GUID"], new Tuple<string, Guid>(ts["BedPosition"].ToString(), (Guid)ts["PourGUID"]));

                }
            }

            foreach (var ec in ecs)
            {
                ec.ProductGUID = dctJobProductToProduct[ec.JobProductGUID];
                ec.MarkNumber = dctMarkToMarkMaster[ec.MarkGUID];
                ec.BedPosition = dctBillOfMaterial[ec.ManufacturingPieceListGUID].Item1;
                ec.PourGUID = dctBillOfMaterial[ec.ManufacturingPieceListGUID].Item2;

            }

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
                using var ts = sql.ExecuteReader();
                while (ts.Read())
                {
                    if (ts["ProductCode"] is DBNull)
                    {
                        continue;
                    }
                    dctProductToProductMaster.Add((Guid)ts["GUID"], (string)ts["ProductCode"]);

                }
            }

            using (var sql = new SqlCommand(pourm, sqlConnection))
            {
                using var ts = sql.ExecuteReader();
                while (ts.Read())
                {
                    if (ts["Day"] is DBNull)
                    {
                        continue;
                    }
                    dctPourToPourNum.Add((Guid)ts["GUID"],ts["Day"].ToString());
                    
                }
            }

			foreach (var ec in ecs)
			{
                ec.ProductCode = dctProductToProductMaster[ec.ProductGUID];
                ec.PourNo = dctPourToPourNum[ec.PourGUID];

                
            }
            return new PtResult(true);

        }
    }
}
