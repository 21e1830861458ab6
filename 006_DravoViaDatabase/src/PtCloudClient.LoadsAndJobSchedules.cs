/*
 * Adds token-free overloads to the partial PtCloudClient for job schedule, load and load payment
 * calls. Each one takes the same arguments as the method of the same name, minus the trailing
 * CancellationToken. Each passes its arguments through unchanged and in the same order, adds
 * CancellationToken.None, and returns that overload's task without awaiting it. These methods keep
 * no state of their own, so their order of use is set only by the overloads they call. Because the
 * token is always None, a caller who needs cancellation must call the token overload directly.
 */
namespace DravoVia.Database {
    using System = global::System;

    public partial class PtCloudClient
    {
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditJobScheduleDto> ApiServicesAppPtjobscheduleGetdefaultsGetAsync()
        {
            // The task is returned as is, with no async or await, so an exception thrown
            // synchronously by the token overload leaves this method directly rather than being
            // stored in a task.
            return ApiServicesAppPtjobscheduleGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTJobScheduleDto>> ApiServicesAppPtjobscheduleGetGetAsync(EPTActiveState activeState, System.Nullable<long> craneId, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<long> jobId, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // Arguments follow the alphabetical order of the parameter list. craneId, id, jobId
            // and userId are all nullable long, so reordering them here would still compile and
            // silently send values to the wrong parameters. Nulls are forwarded untouched.
            return ApiServicesAppPtjobscheduleGetGetAsync(activeState, craneId, id, isDeleted, jobId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditJobScheduleDto> ApiServicesAppPtjobscheduleCreateoreditPostAsync(PTCreateOrEditJobScheduleDto body)
        {
            // body is passed on as the same reference with no null check here, so a null body
            // reaches the token overload unchanged.
            return ApiServicesAppPtjobscheduleCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPtjobscheduleDeleteDeleteAsync(System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<long> lastChanged, System.Nullable<bool> removeFromDb, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // id, lastChanged and userId share nullable long, and isDeleted and removeFromDb share
            // nullable bool, so the compiler cannot catch a swap between them in this call.
            return ApiServicesAppPtjobscheduleDeleteDeleteAsync(id, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditLoadDto> ApiServicesAppPtloadGetdefaultsGetAsync()
        {
            // Like the other two defaults calls in this class section, this takes no arguments, so
            // CancellationToken.None is the only value supplied.
            return ApiServicesAppPtloadGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTLoadDto>> ApiServicesAppPtloadGetGetAsync(System.Nullable<long> erectionPieceId, System.Collections.Generic.IEnumerable<string> errors, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<bool> isPTSqlError, System.Nullable<long> lastChanged, string programArea, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // errors is forwarded as the same sequence and is not enumerated here, so this method
            // does not force a lazy sequence to run.
            return ApiServicesAppPtloadGetGetAsync(erectionPieceId, errors, id, isDeleted, isPTSqlError, lastChanged, programArea, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTLoadDto>> ApiServicesAppPtloadGetloadingscheduleGetAsync(EPTActiveState activeState, System.Nullable<System.DateTimeOffset> endDate, System.Nullable<bool> isDeleted, System.Collections.Generic.IEnumerable<long> selectedGantryCraneIds, System.Collections.Generic.IEnumerable<long> selectedJobIds, System.Nullable<bool> showActiveLoads, System.Nullable<System.DateTimeOffset> startDate, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // startDate and endDate are both nullable DateTimeOffset, and alphabetical order puts
            // endDate first. A caller passing them positionally must therefore give the end date
            // before the start date, or the range is silently reversed.
            return ApiServicesAppPtloadGetloadingscheduleGetAsync(activeState, endDate, isDeleted, selectedGantryCraneIds, selectedJobIds, showActiveLoads, startDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTLoadGantryCraneDisplayInfoDto>> ApiServicesAppPtloadGetloadgantrycranesGetAsync(EPTActiveState activeState, System.Nullable<System.DateTimeOffset> endDate, System.Nullable<bool> isDeleted, System.Nullable<System.DateTimeOffset> startDate, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // The same date order holds here: endDate comes before startDate, with isDeleted
            // between them.
            return ApiServicesAppPtloadGetloadgantrycranesGetAsync(activeState, endDate, isDeleted, startDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTLoadColorDto>> ApiServicesAppPtloadGetloadingcolorsGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Nullable<long> jobId, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // This call and the legend call below take the identical parameter list. They differ
            // only in what they return: a collection of PTLoadColorDto here, and a single
            // PTLoadingColorsDto there.
            return ApiServicesAppPtloadGetloadingcolorsGetAsync(activeState, isDeleted, jobId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTLoadingColorsDto> ApiServicesAppPtloadGetloadingcolorlegendGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Nullable<long> jobId, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // Returns one PTLoadingColorsDto rather than a collection, even though its inputs
            // match the call above.
            return ApiServicesAppPtloadGetloadingcolorlegendGetAsync(activeState, isDeleted, jobId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTLoadUserFieldDisplayInfoDto>> ApiServicesAppPtloadGetloaduserfielddisplayinfoGetAsync(EPTActiveState activeState, string commandStoredProc, System.Nullable<bool> isDeleted, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // commandStoredProc is a plain string, not a nullable wrapper, and is handed on as
            // given, including null or empty.
            return ApiServicesAppPtloadGetloaduserfielddisplayinfoGetAsync(activeState, commandStoredProc, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTLoadAuditDto>> ApiServicesAppPtloadGetloadauditGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Nullable<long> loadId, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // loadId is the only load identifier this call takes; unlike the load get above, it
            // has no id parameter.
            return ApiServicesAppPtloadGetloadauditGetAsync(activeState, isDeleted, loadId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditLoadDto> ApiServicesAppPtloadCreateoreditPostAsync(PTCreateOrEditLoadDto body)
        {
            // Receives and returns the same PTCreateOrEditLoadDto type. body is forwarded by
            // reference and not copied here.
            return ApiServicesAppPtloadCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTLoadScheduleDto> ApiServicesAppPtloadSetloadingschedulePostAsync(PTLoadScheduleDto body)
        {
            // The set, update and clear loading schedule calls all take and return
            // PTLoadScheduleDto, so the compiler cannot tell them apart by argument. Choosing the
            // right method name is what selects the operation.
            return ApiServicesAppPtloadSetloadingschedulePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTLoadScheduleDto> ApiServicesAppPtloadUpdateloadingschedulePutAsync(PTLoadScheduleDto body)
        {
            // Same shape as the set call above; only the token overload it reaches differs.
            return ApiServicesAppPtloadUpdateloadingschedulePutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTUpdateLoadingSequenceDto> ApiServicesAppPtloadUpdateloadingsequencePutAsync(PTUpdateLoadingSequenceDto body)
        {
            // The PTUpdateLoadingSequenceDto body is forwarded by reference, and the returned task
            // yields the same type.
            return ApiServicesAppPtloadUpdateloadingsequencePutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTLoadScheduleDto> ApiServicesAppPtloadClearloadingschedulePostAsync(PTLoadScheduleDto body)
        {
            // Shares its body type with the set and update schedule calls, so passing the wrong
            // one of these three still compiles.
            return ApiServicesAppPtloadClearloadingschedulePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditLoadDto> ApiServicesAppPtloadCreateloadmiscitemactivityPostAsync(PTCreateOrEditLoadDto body)
        {
            // Takes the same PTCreateOrEditLoadDto type as the load create-or-edit call but
            // forwards to a different token overload.
            return ApiServicesAppPtloadCreateloadmiscitemactivityPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTAssignGantryCraneDto> ApiServicesAppPtloadAssignganrycranePostAsync(PTAssignGantryCraneDto body)
        {
            // The PTAssignGantryCraneDto body is forwarded unchanged, with no validation here.
            return ApiServicesAppPtloadAssignganrycranePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPtloadDeleteDeleteAsync(System.Nullable<System.DateTimeOffset> endDate, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<long> lastChanged, System.Nullable<long> loadDeleteNotificationId, System.Nullable<long> loadingScheduleChangedNotificationId, string programArea, System.Nullable<bool> removeFromDb, System.Nullable<System.DateTimeOffset> startDate, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // This is the longest list in this class section: eleven values plus the token. Five
            // of them (id, lastChanged, loadDeleteNotificationId,
            // loadingScheduleChangedNotificationId, userId) are nullable long, so order errors
            // among them would compile.
            return ApiServicesAppPtloadDeleteDeleteAsync(endDate, id, isDeleted, lastChanged, loadDeleteNotificationId, loadingScheduleChangedNotificationId, programArea, removeFromDb, startDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTGetLoadPaymentDto> ApiServicesAppPtloadpaymentGetdefaultsGetAsync()
        {
            // The defaults result is a PTGetLoadPaymentDto, the same type as each item returned by
            // the payment get below.
            return ApiServicesAppPtloadpaymentGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetLoadPaymentDto>> ApiServicesAppPtloadpaymentGetptloadpaymentGetAsync(EPTActiveState activeState, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Collections.Generic.IEnumerable<long> pTJobIds, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // pTJobIds is forwarded as the same IEnumerable of long without being enumerated. A
            // null or empty sequence is passed on as given.
            return ApiServicesAppPtloadpaymentGetptloadpaymentGetAsync(activeState, id, isDeleted, pTJobIds, tenantId, userId, System.Threading.CancellationToken.None);
        }
    }
}
