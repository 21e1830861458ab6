using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using global::Newtonsoft.Json;
using global::Newtonsoft.Json.Converters;
using DravoVia.Database;
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTExportTimeCardDto>> ApiServicesAppPtcommandapiGetexporttimecarddataGetAsync(string commandName, System.DateTimeOffset? fromDate, int? tenantId, System.DateTimeOffset? toDate)
        {
            return ApiServicesAppPtcommandapiGetexporttimecarddataGetAsync(commandName, fromDate, tenantId, toDate, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<int> ApiServicesAppPtcommandapiUpdateexportedtimecarddataPutAsync(PTExportedTimeCardInput body)
        {
            return ApiServicesAppPtcommandapiUpdateexportedtimecarddataPutAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<bool> ApiServicesAppPtcommandapiSyncpmwebprojectsPostAsync(string commandName, int? tenantId, System.Collections.Generic.IEnumerable<PTPMWEBProjectDto> body)
        {
            return ApiServicesAppPtcommandapiSyncpmwebprojectsPostAsync(commandName, tenantId, body, System.Threading.CancellationToken.None);
        }
        /// <summary>
        /// Syncs the TableName you passed. It must match the Table Name in the array. KeyColumnName must contain values.
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetTableOutput>> ApiServicesAppPtcommandapiSynctabledataPostAsync(System.Collections.Generic.IEnumerable<PTGetTableInput> body)
        {
            return ApiServicesAppPtcommandapiSynctabledataPostAsync(body, System.Threading.CancellationToken.None);
        }
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMaxKeyOutput>> ApiServicesAppPtcommandapiSynctablemaxkeyvaluesPostAsync(PTGetTableInput body)
        {
            return ApiServicesAppPtcommandapiSynctablemaxkeyvaluesPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<int> ApiServicesAppPtcommandapiUpdatepourerpreferencePutAsync(PTUpdatePourERPReferenceInput body)
        {
            return ApiServicesAppPtcommandapiUpdatepourerpreferencePutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Upsert concrete testing
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditConcreteTestingDto> ApiServicesAppPtconcretetestingCreateoreditconcretetestingPostAsync(PTCreateOrEditConcreteTestingDto body)
        {
            return ApiServicesAppPtconcretetestingCreateoreditconcretetestingPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        /// <summary>
        /// Upsert Concrete Testing Pour Detail
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditConcreteTestingPourDetailDto> ApiServicesAppPtconcretetestingCreateoreditconcretetestingpourdetailPostAsync(PTCreateOrEditConcreteTestingPourDetailDto body)
        {
            return ApiServicesAppPtconcretetestingCreateoreditconcretetestingpourdetailPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        /// <summary>
        /// Upsert concrete testing test
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditConcreteTestingTestDto> ApiServicesAppPtconcretetestingCreateoreditconcretetestingtestPostAsync(PTCreateOrEditConcreteTestingTestDto body)
        {
            return ApiServicesAppPtconcretetestingCreateoreditconcretetestingtestPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        /// <summary>
        /// Delete concrete testing
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelConcreteTestingInput> ApiServicesAppPtconcretetestingDeleteconcretetestingDeleteAsync(long? id, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtconcretetestingDeleteconcretetestingDeleteAsync(id, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Delete concrete testing pour detail
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelConcreteTestingPourDetailInput> ApiServicesAppPtconcretetestingDeleteconcretetestingpourdetailDeleteAsync(long? id, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtconcretetestingDeleteconcretetestingpourdetailDeleteAsync(id, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Delete concrete testing test
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelConcreteTestingTestInput> ApiServicesAppPtconcretetestingDeleteconcretetestingtestDeleteAsync(long? id, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtconcretetestingDeleteconcretetestingtestDeleteAsync(id, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get concrete testing
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTConcreteTestingDto>> ApiServicesAppPtconcretetestingGetconcretetestingGetAsync(System.DateTimeOffset? fromDate, long? id, int? isDeleted, long? plantId, long? qualityTesterId, int? tenantId, System.DateTimeOffset? toDate)
        {
            return ApiServicesAppPtconcretetestingGetconcretetestingGetAsync(fromDate, id, isDeleted, plantId, qualityTesterId, tenantId, toDate, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get Concrete Testing Pour Detail
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTConcreteTestingPourDetailDto>> ApiServicesAppPtconcretetestingGetconcretetestingpourdetailGetAsync(System.Collections.Generic.IEnumerable<long> batchPlantIds, System.DateTimeOffset? fromDate, long? id, int? isDeleted, long? qualityTesterId, int? tenantId, System.DateTimeOffset? toDate)
        {
            return ApiServicesAppPtconcretetestingGetconcretetestingpourdetailGetAsync(batchPlantIds, fromDate, id, isDeleted, qualityTesterId, tenantId, toDate, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get Concrete Testing Test 
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTConcreteTestingTestDto>> ApiServicesAppPtconcretetestingGetconcretetestingtestGetAsync(long? concreteTestingPourDetailId, System.Collections.Generic.IEnumerable<long> concreteTestingPourDetailIds, System.DateTimeOffset? fromDate, long? id, int? isDeleted, long? qualityTesterId, int? tenantId, long? testTypeId, System.DateTimeOffset? toDate)
        {
            return ApiServicesAppPtconcretetestingGetconcretetestingtestGetAsync(concreteTestingPourDetailId, concreteTestingPourDetailIds, fromDate, id, isDeleted, qualityTesterId, tenantId, testTypeId, toDate, System.Threading.CancellationToken.None);
        }

        /// <param name="body">Example: "batch_id,krete_design,krete_class,curing,sampling_location,type_load,slump,plant_in,plant_out,unload,finish,vol_adj,weather,adt,air_temp,no_sample,age,comp_type,flex_type"</param>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTAddConcreteTestingOutput> ApiServicesAppPtconcretetestingImportupdateconcretetestingPostAsync(PTAddConcreteTestingInput body)
        {
            return ApiServicesAppPtconcretetestingImportupdateconcretetestingPostAsync(body, System.Threading.CancellationToken.None);
        }
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTConcreteTestingImportFileOutput> ApiServicesAppPtconcretetestingUploadconcretetestingimportfilePostAsync(PTConcreteTestingImportFileInput body)
        {
            return ApiServicesAppPtconcretetestingUploadconcretetestingimportfilePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditCraneDailyScheduleDto> ApiServicesAppPtcranedailyscheduleGetdefaultsGetAsync()
        {
            return ApiServicesAppPtcranedailyscheduleGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTCraneDailyScheduleDto>> ApiServicesAppPtcranedailyscheduleGetGetAsync(EPTActiveState activeState, long? craneId, long? id, bool? isDeleted, long? jobId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtcranedailyscheduleGetGetAsync(activeState, craneId, id, isDeleted, jobId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateCraneScheduleFromJobScheduleDto> ApiServicesAppPtcranedailyscheduleCreatecraneschedulePostAsync(PTCreateCraneScheduleFromJobScheduleDto body)
        {
            return ApiServicesAppPtcranedailyscheduleCreatecraneschedulePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditCraneDailyScheduleDto> ApiServicesAppPtcranedailyscheduleCreateoreditPostAsync(PTCreateOrEditCraneDailyScheduleDto body)
        {
            return ApiServicesAppPtcranedailyscheduleCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPtcranedailyscheduleDeleteDeleteAsync(long? id, bool? isDeleted, long? lastChanged, System.DateTimeOffset? recurrenceDeletedDate, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtcranedailyscheduleDeleteDeleteAsync(id, isDeleted, lastChanged, recurrenceDeletedDate, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }
    }
}
