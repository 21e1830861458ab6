using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;

namespace DravoVia.Database
{
    /// <summary>
    /// CyteRel interface that allows connecting to a CyteRel database, both local and WAN, and 
    /// reading values from a given CyteRel database.
    /// </summary>
    public partial class CyteRelService : ICyteRelService
    {
        /// <summary>
        /// Query the CyteRel database for all pours associated with a given job.
        /// </summary>
        /// <param name="job">Job object representing the job to search for in the database.</param>
        /// <param name="pours">List to fill with the pours loaded from the database.</param>
        /// <returns>Result of the operation; True if the list was properly filled. False if there was a problem with the operation.</returns>
        public PtResult ReadPours(PtJob job, List<PtPour> pours)
        {
            // Check if the application has a valid database connection
            if (!IsConnected)
            {
                return new PtResult(false, "PtDatabase is not currently connected to a database.", -1L);
            }

            // Check if the pours list is null
            if (pours == null)
            {
                pours = new List<PtPour>();
            }

            // Get the static data values guids
            List<PtStaticDataValue> pourTypes = new List<PtStaticDataValue>();
            ReadStaticDataValues(pourTypes);
            Guid? fillPourTypeGuid = null;
            foreach (PtStaticDataValue p in pourTypes)
            {
                if (p.ValueDescription.Equals(Constants.PT_POUR_TYPE_FILL_DESCRIPTION))
                {
                    fillPourTypeGuid = p.Guid;
                    break;
                }
            }

            // Create an SQL request to the CyteRel database for the pours associated with the job
            Guid jobGuid = job.Guid;
            string sqlRequest = "SELECT Guid, BedGuid, JobGuid, BedJobGuid, PourNo, PlannedDate, PourTypeGuid FROM PTPour WITH (NOLOCK) WHERE (JobGuid = @jobGuid or BedJobGuid = @jobGuid) ORDER BY PlannedDate";
            try
            {
                // Execute query
                lock (lockObject)
                {
                    using (SqlCommand command = new SqlCommand(sqlRequest, sqlConnection))
                    {
                        command.Parameters.AddWithValue("@jobGuid", jobGuid);
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                PtPour pour = new PtPour();
                                if (!(reader[Constants.PT_POUR_GUID_COLUMN] is DBNull))
                                {
                                    pour.Guid = (Guid)reader[Constants.PT_POUR_GUID_COLUMN];
                                }
                                if (!(reader[Constants.PT_POUR_BED_GUID_COLUMN] is DBNull))
                                {
                                    pour.BedGuid = (Guid)reader[Constants.PT_POUR_BED_GUID_COLUMN];
                                }
                                if (!(reader[Constants.PT_POUR_BEDJOB_GUID_COLUMN] is DBNull))
                                {
                                    pour.JobGuid = (Guid)reader[Constants.PT_POUR_BEDJOB_GUID_COLUMN];
                                }
                                else if (!(reader[Constants.PT_POUR_JOB_GUID_COLUMN] is DBNull))
                                {
                                    pour.JobGuid = (Guid)reader[Constants.PT_POUR_JOB_GUID_COLUMN];
                                }
                                if (!(reader[Constants.PT_POUR_POUR_NUMBER_COLUMN] is DBNull))
                                {
                                    pour.PourNo = (int)reader[Constants.PT_POUR_POUR_NUMBER_COLUMN];
                                }
                                if (!(reader[Constants.PT_POUR_PLANNED_DATE_COLUMN] is DBNull))
                                {
                                    pour.PlanDate = (DateTime)reader[Constants.PT_POUR_PLANNED_DATE_COLUMN];
                                }
                                if (!(reader[Constants.PT_POUR_TYPE_GUID_COLUMN] is DBNull))
                                {
                                    pour.PourTypeGuid = (Guid)reader[Constants.PT_POUR_TYPE_GUID_COLUMN];
                                }
                                if (fillPourTypeGuid != null && pour.PourTypeGuid == fillPourTypeGuid)
                                {
                                    pour.PourTypeDescription = Constants.PT_POUR_TYPE_FILL_DESCRIPTION;
                                }
                                pours.Add(pour);
                            }
                        }
                    }
                }
                return new PtResult(true);
            }
            catch
            {
                return new PtResult(false, "Error occured while reading pours.", -1L);
            }
        }
    }
}
