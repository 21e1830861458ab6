/*
 * Reads job, schedule, product and user data from SQL Server views and tables into caller-supplied
 * lists, returning a PtResult for success or failure. Each public method first checks IsConnected,
 * then runs parameterized queries on the shared sqlConnection while holding lockObject, so only
 * one thread uses the connection at a time. ReadSchedule builds on ReadJobs, ReadFabricators,
 * ReadBeds, ReadPours and ReadMarks, then joins their lists in memory by Guid. ReadJobProducts
 * first loads the job's product rows, then runs one lookup query per product to fill in names,
 * codes and erection dates.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.API;

namespace DravoVia.Database;

public partial class CyteRelService : ICyteRelService
{
	/// <summary>
	/// Returns a failed PtResult from whichever read fails first, so nothing is added to schedule
	/// before the job, fabricators, beds, pours and marks have all loaded.
	/// </summary>
	public PtResult ReadSchedule(string jobNumber, List<PtScheduleItem>? schedule)
	{
		if (!IsConnected)
		{
			return new PtResult(false, STR_NOT_CONNECTED_TO_DB, -1);
		}

		if (schedule == null)
		{
			schedule = new List<PtScheduleItem>();
		}

		List<PtJob> jobs = new List<PtJob>();

		PtResult result;

		result = ReadJobs(jobs);
		if (!result.Success)
		{
			return result;
		}

		// Matches the job number exactly and case-sensitively. Because ReadJobs skips rows with
		// any null key column, such a job is reported here as not existing.
		PtJob? job = jobs.Where(j => j.Number.Equals(jobNumber)).FirstOrDefault();

		if (job == null)
		{
			return new PtResult(false, STR_JOB_NUMBER_DNE_COLON + jobNumber, -1);
		}

		List<PtFabricator> fabricators = new List<PtFabricator>();

		result = ReadFabricators(fabricators);
		if (!result.Success)
		{
			return result;
		}

		List<PtBed> beds = new List<PtBed>();
		result = ReadBeds(beds);
		if (!result.Success)
		{
			return result;
		}

		List<PtPour> pours = new List<PtPour>();

		result = ReadPours(job, pours);
		if (!result.Success)
		{
			return result;
		}

		List<PtMark> marks = new List<PtMark>();

		result = ReadMarks(job, marks, false);
		if (!result.Success)
		{
			return result;
		}

		try
		{
			foreach (PtPour pour in pours)
			{
				// Each pour is linked to its bed by BedGuid, and the bed is linked to its plant
				// through FabricatorGUID.
				PtBed? bed = beds.Where(b => pour.BedGuid == b.Guid).FirstOrDefault();

				PtFabricator? fab = fabricators.Where(f => f.Guid == bed!.FabricatorGUID).FirstOrDefault();

				// A "Setup" pour becomes one schedule item with no mark, product code or bed
				// position. Any other pour becomes one item per row of Pour_Marks_View.
				if (pour.PourTypeDescription != null && pour.PourTypeDescription.Equals("Setup"))
				{
					PtScheduleItem item = new()
					{
						PlantName = fab!.Name,
						PourNumber = pour.PourNo,
						BedNumber = bed!.BedNo,
						PlanDate = pour.PlanDate,
						IsSetupDay = true
					};
					schedule.Add(item);
				}
				else
				{
					// The lock is taken again here for each pour, because the earlier reads
					// released it. The monitor is re-entrant, so this also works if the caller
					// already holds it.
					lock (lockObject)
					{
						using (SqlCommand cmd = new("SELECT * from Pour_Marks_View WHERE Pour_Guid = @PourGuid", sqlConnection))
						{
							cmd.Parameters.AddWithValue("@PourGuid", pour.Guid);
							using SqlDataReader reader = cmd.ExecuteReader();
							while (reader.Read())
							{
								Guid markGuid = (Guid)reader["Mark_Guid"];

								// A mark that is not among this job's marks leaves MarkNumber and
								// ProductCode at their defaults, but the row is still scheduled.
								PtMark? mark = marks.Where(m => m.Guid == markGuid).FirstOrDefault();

								PtScheduleItem item = new();

								if (mark != null)
								{
									item.MarkNumber = mark.MarkNumber;
									item.ProductCode = mark.Code;
								}

								item.PlantName = fab!.Name;

								item.PourNumber = pour.PourNo;

								// A null Bed_Pos leaves BedPosition at its default.
								if (reader["Bed_Pos"] is not DBNull)
								{
									item.BedPosition = (int)reader["Bed_Pos"];
								}

								item.BedNumber = bed!.BedNo;

								item.PlanDate = pour.PlanDate;

								item.IsSetupDay = false;

								schedule.Add(item);
							}
						}
					}
				}
			}
		}
		catch (Exception e)
		{
			// Items added before the exception stay in schedule. The message holds e's full
			// ToString text, including the stack trace.
			return new PtResult(false, STR_EXCEPTION_COLON + e, -1);
		}

		return new PtResult(true);
	}

	/// <summary>
	/// Fills products in two phases. The first reader is disposed at the end of its using block,
	/// before the per-product queries open their own readers on the same connection.
	/// </summary>
	public PtResult ReadJobProducts(PtJob job, List<PtJobProduct>? products)
	{
		if (!IsConnected)
		{
			return new PtResult(false, STR_NOT_CONNECTED_TO_DB, -1);
		}

		if (products == null)
		{
			products = new List<PtJobProduct>();
		}

		lock (lockObject)
		{
			using (SqlCommand cmd = new("SELECT * from JobProductWithQty_View WHERE Job_Guid = @JobGuid", sqlConnection))
			{
				cmd.Parameters.AddWithValue("@JobGuid", job.Guid);
				using SqlDataReader reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					PtJobProduct product = new PtJobProduct();
					product.Guid = (Guid)reader["Job_Product_Guid"];
					product.ProductGuid = (Guid)reader["Product_Guid"];
					product.Pieces = (int)reader["Pieces"];
					product.Price = (decimal)reader["Unit_Price"];
					product.PriceQty = (decimal)reader["Unit_Price_Qty"];
					product.EstYards = (decimal)reader["Est_Yards"];
					product.EstPours = (int)reader["Estimated_Pours"];
					product.EstLoads = (int)reader["Estimated_Loads"];
					product.EngPieces = (int)reader["Pieces_Engineered"];
					product.EngYards = (decimal)reader["Yds_Engineered"];
					product.EngPours = (int)reader["Pours_Engineered"];
					product.EngLoads = (int)reader["Loads_Engineered"];
					product.EngQty = (decimal)reader["Engineered_Qty"];
					product.CraneHours = (decimal)(reader["Crane_Hrs"]);

					// A null UserIField2 leaves the default value, so LaborHours is computed with
					// that default.
					if (reader["UserIField2"] is not DBNull)
					{
						product.UserIField2 = (int)reader["UserIField2"];
					}

					products.Add(product);

					// Labor hours are UserIField2 times EstPours divided by Pieces. For example, 4
					// × 6 / 3 gives 8. When Pieces is 0 or less, the division is skipped to avoid
					// dividing by zero.
					if (product.Pieces > 0)
					{
						product.LaborHours = (product.UserIField2 * product.EstPours) / product.Pieces;
					}
					else
					{
						product.LaborHours = product.UserIField2 * product.EstPours;
					}

					product.LaborHours = Math.Round(product.LaborHours, 1);
				}
			}

			try
			{
				foreach (PtJobProduct product in products)
				{
					using (SqlCommand cmd = new("SELECT * from Product_View WHERE Product_Guid = @ProductGuid", sqlConnection))
					{
						cmd.Parameters.AddWithValue("@ProductGuid", product.ProductGuid);
						using SqlDataReader reader = cmd.ExecuteReader();
						// If several rows match, the last one wins. If none match, the name, code
						// and description keep their defaults.
						while (reader.Read())
						{
							product.Name = (String)reader["Mark_Description"];
							product.Code = (String)reader["Mark_Number"];
							product.Description = (String)reader["Description"];
						}
					}

					try
					{
						using (SqlCommand cmd = new("SELECT ActualErectionSetDate from Job_Product JP WHERE JP.Job_Guid = @JobGuid AND JP.Product_Guid = @ProductGuid", sqlConnection))
						{
							cmd.Parameters.AddWithValue("@JobGuid", job.Guid);
							cmd.Parameters.AddWithValue("@ProductGuid", product.ProductGuid);
							using SqlDataReader reader = cmd.ExecuteReader();
							while (reader.Read())
							{
								// A null ActualErectionSetDate makes this cast throw, which ends
								// the whole method with a failed result. Products handled before
								// that point keep their filled-in values.
								product.ActualErectionSetDate = (DateTime)reader["ActualErectionSetDate"];
							}
						}
					}
					catch
					{
						return new PtResult(false);
					}
				}
			}
			catch
			{
				return new PtResult(false);
			}
		}

		return new PtResult(true);
	}

	/// <summary>
	/// Adds one PtUser per row of the User table. A null name or Guid throws, because this method
	/// has no catch.
	/// </summary>
	public PtResult ReadUsers(List<PtUser>? users)
	{
		if (!IsConnected)
		{
			return new PtResult(false, STR_NOT_CONNECTED_TO_DB, -1);
		}

		if (users == null)
		{
			users = new List<PtUser>();
		}

		lock (lockObject)
		{
			using (SqlCommand cmd = new("SELECT * from [User]", sqlConnection))
			{
				using SqlDataReader reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					PtUser user = new PtUser();

					user.Guid = (Guid)reader["Guid"];
					user.Name = (String)reader["User_Name"];

					users.Add(user);
				}
			}
		}

		return new PtResult(true);
	}

	public PtResult ReadJobs(List<PtJob>? jobs)
	{
		if (!IsConnected)
		{
			return new PtResult(false, STR_NOT_CONNECTED_TO_DB, -1);
		}

		if (jobs == null)
		{
			jobs = new List<PtJob>();
		}

		lock (lockObject)
		{
			using (SqlCommand cmd = new("SELECT * from Job_View", sqlConnection))
			{
				using SqlDataReader reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					// Rows with a null Guid, number, drawing path or description are skipped
					// without notice rather than failing the read.
					if (reader["Job_Guid"] is not DBNull && reader["Job_Number"] is not DBNull && reader["Piece_Drawing_Path"] is not DBNull && reader["Description"] is not DBNull)
					{
						PtJob job = new PtJob();

						job.Guid = (Guid)reader["Job_Guid"];
						job.Number = (String)reader["Job_Number"];
						job.PieceDrawingPath = (String)reader["Piece_Drawing_Path"];
						job.Description = (String)reader["Description"];

						jobs.Add(job);
					}
				}
			}
		}

		return new PtResult(true);
	}
}
