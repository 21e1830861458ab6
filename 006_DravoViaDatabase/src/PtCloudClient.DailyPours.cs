
/*
 * Adds convenience overloads to the partial PtCloudClient class, each taking the same arguments as
 * a sibling overload of the same name except the final CancellationToken. Every method passes its
 * arguments, in the same order, to that sibling with CancellationToken.None and returns the
 * sibling's task without awaiting it, so callers of these overloads cannot cancel the request. No
 * state is read or written here, and no call order is needed between the methods. Because they are
 * virtual, a subclass can override any of them on its own.
 */
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {

        /// <summary>
        /// Returning the sibling's task directly, rather than awaiting it, adds no async state
        /// machine, and the caller gets back the very task object, with its result or fault
        /// unchanged.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditDailyPourDto> ApiServicesAppPtdailypourGetdefaultsGetAsync()
        {
            return ApiServicesAppPtdailypourGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Argument order must match the sibling exactly: bedId, id, lastChanged, pourId and userId
        /// are all long?, so swapping two of them would still compile but send the wrong value.
        /// Nulls, including a null errors sequence, are passed on as given.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDailyPourDto>> ApiServicesAppPtdailypourGetGetAsync(long? bedId, System.Collections.Generic.IEnumerable<string> errors, long? id, bool? isDeleted, bool? isPTSqlError, long? lastChanged, System.DateTimeOffset? planDate, long? pourId, string programArea, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdailypourGetGetAsync(bedId, errors, id, isDeleted, isPTSqlError, lastChanged, planDate, pourId, programArea, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// startDate and endDate share a type, as do batchPlantMixerId, plantId and userId, so only
        /// the position of each argument keeps it in its place; activeState is a non-nullable enum
        /// and always carries a value.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDailyPourDto>> ApiServicesAppPtdailypourGetdailypourscheduleGetAsync(EPTActiveState activeState, long? batchPlantMixerId, System.DateTimeOffset? endDate, bool? isDeleted, long? plantId, System.DateTimeOffset? startDate, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdailypourGetdailypourscheduleGetAsync(activeState, batchPlantMixerId, endDate, isDeleted, plantId, startDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Takes the same four filters as the legend method below, in the same order; the two
        /// differ only in the sibling they call and in the result, a collection of colour entries
        /// here versus one legend object there.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDailyPourColorDto>> ApiServicesAppPtdailypourGetdailypourschedulingcolorsGetAsync(EPTActiveState activeState, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdailypourGetdailypourschedulingcolorsGetAsync(activeState, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTDailyPourSchedulingColorsDto> ApiServicesAppPtdailypourGetdailypourschedulingcolorlegendGetAsync(EPTActiveState activeState, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdailypourGetdailypourschedulingcolorlegendGetAsync(activeState, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Has exactly the parameter list of the schedule method above, so a caller can pass one
        /// set of filter values to both and get a summary and rows for the same filters.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTDailyPourSchedulerSummaryDto> ApiServicesAppPtdailypourGetdailypourschedulersummaryGetAsync(EPTActiveState activeState, long? batchPlantMixerId, System.DateTimeOffset? endDate, bool? isDeleted, long? plantId, System.DateTimeOffset? startDate, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdailypourGetdailypourschedulersummaryGetAsync(activeState, batchPlantMixerId, endDate, isDeleted, plantId, startDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// pourId is the only filter beyond the common activeState, isDeleted, tenantId and userId
        /// group, and it may be null.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDailyPourSchedulerDetailViewDto>> ApiServicesAppPtdailypourGetdailypourschedulerdetailviewGetAsync(EPTActiveState activeState, bool? isDeleted, long? pourId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdailypourGetdailypourschedulerdetailviewGetAsync(activeState, isDeleted, pourId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// dailyPourId takes the slot that pourId holds in the detail-view method; both are long?,
        /// so mixing them up compiles.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDailyPourAuditDto>> ApiServicesAppPtdailypourGetdailypourauditGetAsync(EPTActiveState activeState, long? dailyPourId, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdailypourGetdailypourauditGetAsync(activeState, dailyPourId, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The range is named fromDate and toDate here, and toDate comes after tenantId, unlike
        /// startDate and endDate in the schedule methods. An argument list copied positionally from
        /// a schedule call therefore does not line up.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTBatchPlantHourlyOutputDto>> ApiServicesAppPtdailypourGetbatchplanthourlyoutputgraphGetAsync(EPTActiveState activeState, long? batchPlantMixerId, System.DateTimeOffset? fromDate, bool? isDeleted, long? plantId, int? tenantId, System.DateTimeOffset? toDate, long? userId)
        {
            return ApiServicesAppPtdailypourGetbatchplanthourlyoutputgraphGetAsync(activeState, batchPlantMixerId, fromDate, isDeleted, plantId, tenantId, toDate, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The body is handed on as the same reference, and the task yields an object of the body's
        /// own type.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTDailyPourScheduleChangeNotificationDto> ApiServicesAppPtdailypourNotifydailypourschedulechangePostAsync(PTDailyPourScheduleChangeNotificationDto body)
        {
            return ApiServicesAppPtdailypourNotifydailypourschedulechangePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// commandStoredProc is a plain string forwarded untouched; nothing here checks it for null
        /// or empty.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDailyPourUserFieldDisplayInfoDto>> ApiServicesAppPtdailypourGetdailypouruserfielddisplayinfoGetAsync(EPTActiveState activeState, string commandStoredProc, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdailypourGetdailypouruserfielddisplayinfoGetAsync(activeState, commandStoredProc, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This call and the split, unsplit and close-open-position calls below all take and return
        /// PTCreateOrEditDailyPourDto, so one object type passes through all four; only the target
        /// sibling differs.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditDailyPourDto> ApiServicesAppPtdailypourCreateoreditPostAsync(PTCreateOrEditDailyPourDto body)
        {
            return ApiServicesAppPtdailypourCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateBatchPlantMixerPourIssueDto> ApiServicesAppPtdailypourAddbatchplantmixerpourissuePostAsync(PTCreateBatchPlantMixerPourIssueDto body)
        {
            return ApiServicesAppPtdailypourAddbatchplantmixerpourissuePostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditBatchPlantMixerPourLinkDto> ApiServicesAppPtdailypourCreateupdatebatchplantmixerpourlinkPostAsync(PTCreateOrEditBatchPlantMixerPourLinkDto body)
        {
            return ApiServicesAppPtdailypourCreateupdatebatchplantmixerpourlinkPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTUpdateDailyPourPlanScheduleDto> ApiServicesAppPtdailypourUpdatedailypourplanschedulePutAsync(PTUpdateDailyPourPlanScheduleDto body)
        {
            return ApiServicesAppPtdailypourUpdatedailypourplanschedulePutAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditDailyPourDto> ApiServicesAppPtdailypourSplitdailypourPostAsync(PTCreateOrEditDailyPourDto body)
        {
            return ApiServicesAppPtdailypourSplitdailypourPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditDailyPourDto> ApiServicesAppPtdailypourUnsplitdailypourPostAsync(PTCreateOrEditDailyPourDto body)
        {
            return ApiServicesAppPtdailypourUnsplitdailypourPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditDailyPourDto> ApiServicesAppPtdailypourCloseopendailypourpositionPostAsync(PTCreateOrEditDailyPourDto body)
        {
            return ApiServicesAppPtdailypourCloseopendailypourpositionPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Takes a sequence of dtos but its task yields a single dto of that type. The sequence is
        /// not enumerated here, so a lazy sequence is first enumerated, if at all, by the sibling.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTUpdateDailyPourBatchPourNumberDto> ApiServicesAppPtdailypourUpdatedailypourbatchpournumberPutAsync(System.Collections.Generic.IEnumerable<PTUpdateDailyPourBatchPourNumberDto> body)
        {
            return ApiServicesAppPtdailypourUpdatedailypourbatchpournumberPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// id, lastChanged and userId are long?, and isDeleted and removeFromDb are bool?, so
        /// argument order matters again; a null removeFromDb is passed on as null, with no default
        /// filled in.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPtdailypourDeleteDeleteAsync(long? id, bool? isDeleted, long? lastChanged, string programArea, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdailypourDeleteDeleteAsync(id, isDeleted, lastChanged, programArea, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Names a different service group from the other methods here, yet follows the same
        /// forwarding pattern, and its result type is its input type.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCheckDocumentObjectInput> ApiServicesAppPtdocumentobjectCheckdocumentfilenamePostAsync(PTCheckDocumentObjectInput body)
        {
            return ApiServicesAppPtdocumentobjectCheckdocumentfilenamePostAsync(body, System.Threading.CancellationToken.None);
        }

    }
}
