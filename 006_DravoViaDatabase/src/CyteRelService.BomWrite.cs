/*
 * Writes a list of BOM items under their parent items, using one shared open connection for every
 * step. First, a stored procedure checks each item and records its return code in FoundInDatabase.
 * A value of 1 marks an item that later steps update, attach to its parent and verify. Next,
 * single quotes are doubled in names and descriptions so they can be pasted into literal SQL text.
 * The IncoRaw flag, the UserDef3 description and Library inventory rows are then brought in line.
 * Unless appending, existing children are deleted; each found item is then added as a child, and
 * the rows are read back to list any that are missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;
using DravoVia.API;

namespace DravoVia.Database
{
    public partial class CyteRelService : ICyteRelService
    {
        public PtResult WriteBOMData(PtJob job, List<PtBOMItem> bomItems, bool append)
        {
            // Without a live connection nothing is run, and a failure result is returned at once.
            if (!IsConnected) return new PtResult(false, "Database connection failed!");

            // One variable is reused for every command below; each step assigns a new command from
            // the connection to it.
            SqlCommand sqlCommand = null;

            foreach (var bomItem in bomItems)
            {
                SqlParameter parameter = new SqlParameter();
                // Because this ReturnValue parameter is added, the stored procedure's return code
                // can be read back after execution.
                parameter.Direction = ParameterDirection.ReturnValue;
                sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = "stp_XleRayPT_Item_Exists";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add(parameter);
                sqlCommand.Parameters.AddWithValue("@PtItemTypeCode", "P");
                sqlCommand.Parameters.AddWithValue("@PtItemName", bomItem.ParentName);
                sqlCommand.Parameters.AddWithValue("@ItemName", bomItem.ItemName);
                sqlCommand.Parameters.AddWithValue("@PtQty", 0);
                sqlCommand.Parameters.AddWithValue("@PtNewPtItem", "N");
                // The object type picks the material type and, for some types, an NPI code.
                // Subassembly and Misc Detail send no @NpiItemCode, and a type not listed here
                // sends neither parameter.
                switch (bomItem.ObjectType)
                {
                    case "Beam":
                    case "Wide Flange":
                    case "Base Flange":
                    case "Structural":
                    case "Plate":
                    case "Column":
                    case "Stiffener":
                    case "Diaphragm":
                    case "Stringer":
                    case "Bracing Member":
                        sqlCommand.Parameters.AddWithValue("@DfltMatlType", "STRUCTURAL");
                        sqlCommand.Parameters.AddWithValue("@NpiItemCode", "A-NPI");
                        break;
                    case "Subassembly":
                        sqlCommand.Parameters.AddWithValue("@DfltMatlType", "ASSEMBLY");
                        break;
                    case "Commercial":
                        sqlCommand.Parameters.AddWithValue("@DfltMatlType", "PURCHASED");
                        sqlCommand.Parameters.AddWithValue("@NpiItemCode", "N-NPI");
                        break;
                    case "Misc Detail":
                        sqlCommand.Parameters.AddWithValue("@DfltMatlType", "PLATE");
                        break;
                }

                sqlCommand.ExecuteNonQuery();
                // Only the value 1 is treated as found by the later loops; any other code skips
                // the item there.
                bomItem.FoundInDatabase = (int)parameter.Value;
            }

            // The IN list is built as literal text, so names are quote-escaped first; for items A
            // and B the result is "... IN ('A','B') ORDER BY MtlItemName".
            var stmt = "SELECT MtlItemName, IncoRaw FROM StockBOMItem WHERE MtlItemName IN (";

            foreach (PtBOMItem bom in bomItems)
            {
                // The description is cut to its first 50 characters before quotes are doubled, so
                // the escaped text can end up longer than 50.
                if (bom.Description.Length > 50) bom.Description = bom.Description.Substring(0, 50);

                // Each single quote becomes two, so "O'Neil" becomes "O''Neil". The escaped name
                // is written back to the item and used as the dictionary key and in the UPDATE
                // text below.
                if (bom.ItemName.Contains('\'')) //sql stmt issue, can only use 1 single quote
                {
                    string itemname = "";

                    foreach (char itemchar in bom.ItemName)
                    {
                        if (itemchar == '\'')
                            itemname += "''";
                        else
                            itemname += itemchar;
                    }
                    bom.ItemName = itemname;
                }

                if (bom.Description.Contains('\'')) //sql stmt issue, can only use 1 single quote
                {
                    string description = "";

                    foreach (char descriptionchar in bom.Description)
                    {
                        if (descriptionchar == '\'')
                            description += "''";
                        else
                            description += descriptionchar;
                    }
                    bom.Description = description;
                }

                // Every item is listed, including ones the existence check did not report as
                // found.
                stmt += "'" + bom.ItemName + "',";
            }
            // Drops the comma left after the last name.
            stmt = stmt.Substring(0, stmt.Length - 1);
            stmt += ") ORDER BY MtlItemName";
            sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.CommandText = stmt;
            var odicNonBOM = new Dictionary<string, bool>();

            using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
            {
                while (sqlReader.Read())
                {
                    // Names are trimmed and their quotes doubled so they match the escaped item
                    // names used as lookup keys at the indexer further down.
                    string name = ((string)sqlReader["MtlItemName"]).Trim();

                    if (name.Contains('\''))
                    {
                        var name2 = "";
                        foreach (var c in name)
                        {
                            if (c == '\'')
                                name2 += "''";
                            else
                                name2 += c;
                        }
                        name = name2;
                    }
                    // When a name appears in more than one row, the IncoRaw value from its first
                    // row is kept.
                    if (!odicNonBOM.ContainsKey(name)) odicNonBOM.Add(name, (bool)sqlReader["IncoRaw"]);
                }

                sqlReader.Close();
            }
            foreach (var bomItem in bomItems)
            {
                if (bomItem.FoundInDatabase == 1)
                {
                    // For a found item, the stored IncoRaw flag is rewritten only when it differs
                    // from NonBOMItem; the bool is written as 0 or 1.
                    if (bomItem.NonBOMItem != odicNonBOM[bomItem.ItemName.Trim()])
                    {
                        stmt = $"UPDATE StockBOMItem SET IncoRaw = {Convert.ToInt16(bomItem.NonBOMItem)} WHERE MtlItemName = '{bomItem.ItemName}'";
                        sqlCommand = sqlConnection.CreateCommand();
                        sqlCommand.CommandText = stmt;
                        sqlCommand.ExecuteNonQuery();
                    }
                    // The description is stored in UserDef3 only when it differs from the item
                    // name.
                    if (bomItem.ItemName != bomItem.Description)
                    {
                        stmt = $"UPDATE StockBOMItem SET UserDef3 = '{bomItem.Description}' WHERE MtlItemName = '{bomItem.ItemName}'";
                        sqlCommand = sqlConnection.CreateCommand();
                        sqlCommand.CommandText = stmt;
                        sqlCommand.ExecuteNonQuery();
                    }
                    // For Library items, their StockBOMInventory rows are removed.
                    if (bomItem.ObjectType == "Library")
                    {
                        stmt = "DELETE FROM StockBOMInventory WHERE MtlItemName = '" + bomItem.ItemName + "'";
                        sqlCommand = sqlConnection.CreateCommand();
                        sqlCommand.CommandText = stmt;
                        sqlCommand.ExecuteNonQuery();
                    }
                }
            }

            //delete all the existing items if not appending
            if (!append)
            {
                // At most one call is made, because of the break: children are deleted under the
                // ParentName of the first found item only.
                foreach (var bomItem in bomItems)
                {
                    if (bomItem.FoundInDatabase == 1)
                    {
                        sqlCommand = sqlConnection.CreateCommand();
                        sqlCommand.CommandText = "stp_XleRayPT_DeleteChildren";
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Parameters.AddWithValue("@PtItemName", bomItem.ParentName);
                        sqlCommand.ExecuteNonQuery();
                        break;
                    }
                }
            }

            //add child items to the parent.
            foreach (var bomItem in bomItems)
            {
                if (bomItem.FoundInDatabase == 1)
                {
                    // Parameters need no escaping, so the doubled quotes are collapsed again
                    // before the name is sent; "O''Neil" becomes "O'Neil".
                    if (bomItem.ItemName.Contains("''"))
                    {
                        var itemname = "";
                        var previouschar = ' ';

                        foreach (var namechar in bomItem.ItemName)
                        {
                            if (namechar == '\'' && previouschar == '\'') continue;
                            itemname += namechar;
                            previouschar = namechar;
                        }

                        bomItem.ItemName = itemname;
                    }

                    // An item with no parent ends the method with a failure. Updates and deletes
                    // already run above are not undone.
                    if (bomItem.ParentName == "")
                    {
                        return new PtResult()
                        {
                            Message = $"No Area set for item {bomItem.ItemName}. All items must be assigned to an area.",
                            Success = false
                        };
                    }

                    sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = "AddPtChild";
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.AddWithValue("@PtItemName", bomItem.ParentName);
                    sqlCommand.Parameters.AddWithValue("@ItemName", bomItem.ItemName);
                    sqlCommand.Parameters.AddWithValue("@PcsToMake", 1);
                    sqlCommand.Parameters.AddWithValue("@Fabricate", false);
                    sqlCommand.Parameters.AddWithValue("@Paint", 0);
                    sqlCommand.Parameters.AddWithValue("@Material", 0);
                    sqlCommand.Parameters.AddWithValue("@Order", 0);
                    sqlCommand.Parameters.AddWithValue("@Note", "");
                    sqlCommand.Parameters.AddWithValue("@RayType", "PLANE");
                    sqlCommand.Parameters.AddWithValue("@SubItemType", "");
                    // The quantity, rounded to two decimals, is passed as @Cutbacks; 2.456 is sent
                    // as 2.46.
                    sqlCommand.Parameters.AddWithValue("@Cutbacks", Math.Round(bomItem.Quantity, 2));

                    // The instance ID is the current tick count cast to int.
                    var instanceIDParam = new SqlParameter("@InstanceID", (int)DateTime.Now.Ticks)
                    {
                        Direction = ParameterDirection.Input
                    };

                    sqlCommand.Parameters.Add(instanceIDParam);

                    // The first failing insert stops the loop, and its message is returned;
                    // children added before it stay in place.
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        return new PtResult()
                        {
                            Message = $"Error adding item {bomItem.ItemName}, Error: {e.Message}",
                            Success = false
                        };
                    }
                }
            }

            var dbItems = new List<PtBOMItem>();
            // Reads back the rows under the first item's ParentName, so bomItems must hold at
            // least one item.
            ReadBOMData(job, bomItems.First().ParentName, dbItems);
            var missingItems = new List<PtBOMItem>();

            foreach (var bi in bomItems)
            {
                // Any input item whose name is not among the rows read back is collected as
                // missing; names are compared exactly.
                if (dbItems.FirstOrDefault(i => i.ItemName == bi.ItemName) == null)
                {
                    missingItems.Add(bi);
                }
            }
            
            if (missingItems.Count > 0)
            {
                var result = new PtResult();
                result.Success = false;
                result.Message = "Errors encountered creating the following items.\n";

                var itemsToRemove = new StringBuilder();

                foreach (var missing in missingItems)
                {
                    itemsToRemove.Append($"{missing.ItemName},{missing.Quantity}\n");
                }

                // Removes the trailing newline, so "A,2\nB,1\n" becomes "A,2\nB,1".
                result.Message += itemsToRemove.ToString().Substring(0, itemsToRemove.Length - 1);

                return result;
            }


            // When every item was found on read-back, null is returned instead of a PtResult.
            return null;
        }
    }
}
