
/*
 * Adds convenience overloads to the partial PtCloudClient class. Each public virtual method takes
 * the same arguments as a same-named overload elsewhere in the class, minus its trailing
 * CancellationToken, and returns that overload's task with CancellationToken.None appended. No
 * state is read or written here, and nothing is validated, defaulted or awaited, so every null,
 * empty collection or enum value reaches the token-taking overload exactly as the caller supplied
 * it. Callers that need cancellation or a timeout must call the token-taking overloads directly.
 */
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTStaticDataValueAuditForViewDto>> ApiServicesAppPtstaticdatavalueGetptstaticdatavalueauditGetAsync(long? id, long? staticDataValueID, int? tenantId)
        {
            // The task is returned directly rather than awaited, so this wrapper adds no async
            // state machine, and whatever the inner overload returns or throws reaches the caller
            // unchanged.
            return ApiServicesAppPtstaticdatavalueGetptstaticdatavalueauditGetAsync(id, staticDataValueID, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The task's result type is the same DTO type that is passed in as body; the wrapper
        /// contributes only CancellationToken.None.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditPTStaticDataValueDto> ApiServicesAppPtstaticdatavalueCreateoreditPostAsync(PTCreateOrEditPTStaticDataValueDto body)
        {
            // The same body reference is handed on without a null check, so a null body goes to
            // the inner overload as is.
            return ApiServicesAppPtstaticdatavalueCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtstaticdatavalueDeleteDeleteAsync(long? editUserId, System.Collections.Generic.IEnumerable<long> ids, bool? removeFromDb, int? tenantId)
        {
            // The ids sequence is not enumerated here, so a lazy query runs only if and when the
            // inner overload enumerates it. A null removeFromDb is forwarded as null, not turned
            // into false.
            return ApiServicesAppPtstaticdatavalueDeleteDeleteAsync(editUserId, ids, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTMyDesignInboxItemDto>> ApiServicesAppPttenantdashboardGetmydesigninboxGetAsync(int? tenantId, long? userId)
        {
            // Arguments are forwarded by position, so their order here must keep matching the
            // inner overload's parameter order; a null tenantId or userId is passed on unchanged.
            return ApiServicesAppPttenantdashboardGetmydesigninboxGetAsync(tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<GetDrawingsToBeReleasedForViewDto> ApiServicesAppPttenantdashboardGetdrawingstobereleasedGetAsync(System.DateTimeOffset? date, long? drawingId, int? tenantId, long? userId)
        {
            // This method and the summary method below take identical parameters, so the only
            // thing that separates them is which inner overload name is called; a null date is not
            // replaced by the current date here.
            return ApiServicesAppPttenantdashboardGetdrawingstobereleasedGetAsync(date, drawingId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GetDrawingsToBeReleasedSummaryForViewDto>> ApiServicesAppPttenantdashboardGetdrawingstobereleasedsummaryGetAsync(System.DateTimeOffset? date, long? drawingId, int? tenantId, long? userId)
        {
            // Same four arguments in the same order as the method above, but forwarded to the
            // summary overload, whose task yields a collection rather than a single DTO.
            return ApiServicesAppPttenantdashboardGetdrawingstobereleasedsummaryGetAsync(date, drawingId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTUpdateDrawingWorkflowStatusInputDto> ApiServicesAppPttenantdashboardUpdatedrawingworkflowstatusPutAsync(PTUpdateDrawingWorkflowStatusInputDto body)
        {
            // Like the create-or-edit wrapper, the result type matches the body type, and the body
            // is not copied or checked before being handed on.
            return ApiServicesAppPttenantdashboardUpdatedrawingworkflowstatusPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GetEngineeringConfirmationsOutstandingForViewDto>> ApiServicesAppPttenantdashboardGetengineeringconfirmationsoutstandingGetAsync(int? tenantId, long? userId)
        {
            // Shares its tenantId and userId parameter pair with the inbox and repairs wrappers;
            // each differs only in the inner overload it calls.
            return ApiServicesAppPttenantdashboardGetengineeringconfirmationsoutstandingGetAsync(tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GetDailyConcreteTestForViewDto>> ApiServicesAppPttenantdashboardGetdailyconcretetestsGetAsync(System.DateTimeOffset? fromDate, int? tenantId, ETestStatus testStatus, ETestType testType, System.DateTimeOffset? toDate, long? userId)
        {
            // testStatus and testType are non-nullable enums, so they always carry a value,
            // including the enum's default, while fromDate and toDate may be null. No check that
            // fromDate precedes toDate happens here.
            return ApiServicesAppPttenantdashboardGetdailyconcretetestsGetAsync(fromDate, tenantId, testStatus, testType, toDate, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GetDailyProductionForViewDto>> ApiServicesAppPttenantdashboardGetdailyproductionGetAsync(System.Collections.Generic.IEnumerable<long> bedIds, System.DateTimeOffset? fromDate, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> plantIds, System.Collections.Generic.IEnumerable<long> productCodeIds, System.Collections.Generic.IEnumerable<long> productTypeIds, int? tenantId, System.DateTimeOffset? toDate, long? userId)
        {
            // Four IEnumerable<long> parameters sit next to each other (jobIds, plantIds,
            // productCodeIds, productTypeIds), so swapping two of them in this positional call
            // would still compile and silently change the filter; keep the order exactly as the
            // inner overload declares it.
            return ApiServicesAppPttenantdashboardGetdailyproductionGetAsync(bedIds, fromDate, jobIds, plantIds, productCodeIds, productTypeIds, tenantId, toDate, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetProductionDailyDetailQCDto>> ApiServicesAppPttenantdashboardGetproductiondailydetailqcGetAsync(System.DateTimeOffset? planDate, long? plantId)
        {
            // Unlike most wrappers here, this one takes neither tenantId nor userId, only planDate
            // and plantId, and both may be null.
            return ApiServicesAppPttenantdashboardGetproductiondailydetailqcGetAsync(planDate, plantId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GetEngineeringRepairsOutstandingForViewDto>> ApiServicesAppPttenantdashboardGetengineeringrepairsoutstandingGetAsync(int? tenantId, long? userId)
        {
            // Forwards the same tenantId and userId pair, in the same order, as the
            // confirmations-outstanding wrapper.
            return ApiServicesAppPttenantdashboardGetengineeringrepairsoutstandingGetAsync(tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTGetProductionTwoWeekScheduleDto> ApiServicesAppPttenantdashboardGetproductiontwoweekscheduleGetAsync(int? dayCount, System.DateTimeOffset? startDate, int? tenantId)
        {
            // dayCount is not range-checked, so zero, negative or null values go to the inner
            // overload unchanged; the method name does not fix the number of days.
            return ApiServicesAppPttenantdashboardGetproductiontwoweekscheduleGetAsync(dayCount, startDate, tenantId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GetDailyErectionForViewDto>> ApiServicesAppPttenantdashboardGetdailyerectionGetAsync(System.DateTimeOffset? forDate, int? tenantId, long? userId)
        {
            // Takes the same forDate, tenantId and userId as the widget method below; the two
            // differ only in the inner overload called and the DTO type of the result.
            return ApiServicesAppPttenantdashboardGetdailyerectionGetAsync(forDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GetDailyErectionWidgetForViewDto>> ApiServicesAppPttenantdashboardGetdailyerectionwidgetGetAsync(System.DateTimeOffset? forDate, int? tenantId, long? userId)
        {
            // A null forDate is forwarded as null; no default date is chosen at this level.
            return ApiServicesAppPttenantdashboardGetdailyerectionwidgetGetAsync(forDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<GetErectionDropZoneDto>> ApiServicesAppPttenantdashboardGeterectiondropzonesGetAsync()
        {
            // With no parameters of its own, the only argument supplied is CancellationToken.None.
            return ApiServicesAppPttenantdashboardGeterectiondropzonesGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetErectionPieceCountWidgetDto>> ApiServicesAppPttenantdashboardGeterectionpiececountwidgetGetAsync(EPTActiveState activeState, System.DateTimeOffset? erectionDate, long? id, bool? isDeleted, int? tenantId, long? userId)
        {
            // activeState is a non-nullable enum and is always sent with a value, whereas
            // isDeleted is bool?, so null stays distinct from false when forwarded.
            return ApiServicesAppPttenantdashboardGeterectionpiececountwidgetGetAsync(activeState, erectionDate, id, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTTestingDto> ApiServicesAppPttestingGettenantbynameGetAsync(
            long? jobId, 
            string jobNumber, 
            long? jobProductId, 
            long? plantId, 
            string plantName, 
            long? productId, 
            int? roleId, 
            string roleName, 
            long? staticDataTypeId, 
            string staticDataTypeName, 
            string staticDataTypeValue, 
            long? staticDataValueId, 
            int? tenantId, 
            string tenantName, 
            long? userId, 
            string userName)
        {
            // Sixteen arguments are forwarded by position, including the adjacent strings
            // staticDataTypeName and staticDataTypeValue, which would still compile if swapped;
            // keep this list aligned with the inner overload's declared order.
            return ApiServicesAppPttestingGettenantbynameGetAsync(jobId, jobNumber, jobProductId, plantId, plantName, productId, roleId, roleName, staticDataTypeId, staticDataTypeName, staticDataTypeValue, staticDataValueId, tenantId, tenantName, userId, userName, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="DravoVia.API.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTTestingDto> ApiServicesAppPttestingGetuserbynameGetAsync(
            long? jobId, 
            string jobNumber, 
            long? jobProductId, 
            long? plantId, 
            string plantName, 
            long? productId, 
            int? roleId, 
            string roleName, 
            long? staticDataTypeId, 
            string staticDataTypeName, 
            string staticDataTypeValue, 
            long? staticDataValueId, 
            int? tenantId, 
            string tenantName, 
            long? userId, 
            string userName)
        {
            // The parameter list is identical to the tenant-by-name wrapper above, so only the
            // inner overload name decides which operation runs; copying one method to make the
            // other must change that name too.
            return ApiServicesAppPttestingGetuserbynameGetAsync(jobId, jobNumber, jobProductId, plantId, plantName, productId, roleId, roleName, staticDataTypeId, staticDataTypeName, staticDataTypeValue, staticDataValueId, tenantId, tenantName, userId, userName, System.Threading.CancellationToken.None);
        }
    }
}
