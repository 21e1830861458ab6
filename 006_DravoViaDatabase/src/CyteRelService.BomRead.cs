/*
 * Runs the usp_GetBomByItemName stored procedure for one piece name and appends one PtBOMItem per
 * returned row to the caller's list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;

using Object = System.Object;

namespace DravoVia.Database
{
	public partial class CyteRelService
	{
		public PtResult ReadBOMData(PtJob job, string pieceName, List<PtBOMItem> bomItems)
		{
			SqlCommand command = this.sqlConnection.CreateCommand();
			command.CommandText = "usp_GetBomByItemName";
			command.CommandType = System.Data.CommandType.StoredProcedure;
			command.Parameters.AddWithValue("@ItemName", pieceName);

			using (SqlDataReader _Reader = command.ExecuteReader())
			{
				while (_Reader.Read())
				{
					PtBOMItem item = new PtBOMItem();
					item.ItemName = (string)_Reader["Description"];
					// Unboxing works only if the column holds a double, which is then narrowed to
					// float.
					item.Quantity = (float)(double)_Reader["Weight"];

					bomItems.Add(item);
				}
				_Reader.Close();
			}

			// Success is reported whenever no exception escapes, even when no rows came back.
			return new PtResult()
			{
				Success = true
			};
		}
	}
}
