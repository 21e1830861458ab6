namespace DravoVia.Database {
    using System = global::System;

    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTDelReportRoleInput> ApiServicesAppPtreportDeletereportroleDeleteAsync(long? editUserId, long? id, bool? removeFromDb, int? tenantId)
        {
            return ApiServicesAppPtreportDeletereportroleDeleteAsync(editUserId, id, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetReportDefinitionForViewDto>> ApiServicesAppPtreportGetreportdefinitionGetAsync(long? id, int? isDeleted, string name, int? roleId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtreportGetreportdefinitionGetAsync(id, isDeleted, name, roleId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTUpdateReportDefinitionInput> ApiServicesAppPtreportUpdatereportdefinitionPutAsync(PTUpdateReportDefinitionInput body)
        {
            return ApiServicesAppPtreportUpdatereportdefinitionPutAsync(body, System.Threading.CancellationToken.None);
        }
#endif
    }

    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTTimeCardDto> ApiServicesAppPtreviewtimeGetdefaultsGetAsync()
        {
            return ApiServicesAppPtreviewtimeGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTTimeCardDto>> ApiServicesAppPtreviewtimeGetGetAsync(EPTActiveState activeState, long? activityValueId, string department, long? employeeId, System.DateTimeOffset? fromDate, long? id, bool? isDeleted, string job, string product, EPTTimeCardSelType selType, long? supervisorId, int? tenantId, System.DateTimeOffset? toDate, long? userId)
        {
            return ApiServicesAppPtreviewtimeGetGetAsync(activeState, activityValueId, department, employeeId, fromDate, id, isDeleted, job, product, selType, supervisorId, tenantId, toDate, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTCreateOrEditTimeCardDto>> ApiServicesAppPtreviewtimeCreateoreditPostAsync(System.Collections.Generic.IEnumerable<PTCreateOrEditTimeCardDto> body)
        {
            return ApiServicesAppPtreviewtimeCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtreviewtimeDeleteDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtreviewtimeDeleteDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetTimeCardAuditDto>> ApiServicesAppPtreviewtimeGettimecardauditGetAsync(long? timeCardId)
        {
            return ApiServicesAppPtreviewtimeGettimecardauditGetAsync(timeCardId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetReviewTimeCardSummaryDto>> ApiServicesAppPtreviewtimeGetreviewtimecardsummaryGetAsync(EPTActiveState activeState, long? employeeId, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtreviewtimeGetreviewtimecardsummaryGetAsync(activeState, employeeId, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<bool> ApiServicesAppPtreviewtimeUpdatetimecardbackupuserforreviewPutAsync(PTTimeCardBackupUserForReviewInput body)
        {
            return ApiServicesAppPtreviewtimeUpdatetimecardbackupuserforreviewPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTImportTimeCardDto> ApiServicesAppPtreviewtimeImportPostAsync(PTImportTimeCardDto body)
        {
            return ApiServicesAppPtreviewtimeImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetCodesAndCommentsForJobProductDto>> ApiServicesAppPtreviewtimeGetcodesandcommentsforjobproductGetAsync(EPTActiveState activeState, bool? isDeleted, long? jobId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtreviewtimeGetcodesandcommentsforjobproductGetAsync(activeState, isDeleted, jobId, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif
   }

    public partial class PtCloudClient
    {
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTStaticDataTypeForViewDto>> ApiServicesAppPtstaticdatatypeGetGetAsync(EPTActiveState activeState, long? id, EPTIsDeleted isDeleted)
        {
            return ApiServicesAppPtstaticdatatypeGetGetAsync(activeState, id, isDeleted, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTStaticDataTypeAuditForViewDto>> ApiServicesAppPtstaticdatatypeGetptstaticdatatypeauditGetAsync(long? id, long? staticDataTypeID)
        {
            return ApiServicesAppPtstaticdatatypeGetptstaticdatatypeauditGetAsync(id, staticDataTypeID, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditPTStaticDataTypeDto> ApiServicesAppPtstaticdatatypeCreateoreditPostAsync(PTCreateOrEditPTStaticDataTypeDto body)
        {
            return ApiServicesAppPtstaticdatatypeCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtstaticdatatypeDeleteDeleteAsync(long? id, bool? removeFromDb)
        {
            return ApiServicesAppPtstaticdatatypeDeleteDeleteAsync(id, removeFromDb, System.Threading.CancellationToken.None);
        }
#endif
    }

    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTGetPTStaticDataValueForViewDto> ApiServicesAppPtstaticdatavalueGetdefaultsGetAsync()
        {
            return ApiServicesAppPtstaticdatavalueGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }
#endif

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTStaticDataValueForViewDto>> ApiServicesAppPtstaticdatavalueGetGetAsync(int? active, long? id, int? isDeleted, long? staticDataTypeId, string staticDataTypeName, string staticDataValueName, string staticValueDescription, int? tenantId)
        {
            return ApiServicesAppPtstaticdatavalueGetGetAsync(active, id, isDeleted, staticDataTypeId, staticDataTypeName, staticDataValueName, staticValueDescription, tenantId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTStaticDataValueForViewDto>> ApiServicesAppPtstaticdatavalueGetplusobjectGetAsync(int? active, long? id, int? isDeleted, long? objectId, long? staticDataTypeId, string staticDataTypeName, string staticDataValueName, string staticValueDescription, int? tenantId)
        {
            return ApiServicesAppPtstaticdatavalueGetplusobjectGetAsync(active, id, isDeleted, objectId, staticDataTypeId, staticDataTypeName, staticDataValueName, staticValueDescription, tenantId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTStaticDataDisplayInfoDto>> ApiServicesAppPtstaticdatavalueGetdisplayinfoGetAsync(EPTActiveState activeState, bool? isDeleted, long? staticDataTypeId, string staticDataTypeName, int? tenantId, long? userId)
        {
            return ApiServicesAppPtstaticdatavalueGetdisplayinfoGetAsync(activeState, isDeleted, staticDataTypeId, staticDataTypeName, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTStaticDataDisplayInfoDto>> ApiServicesAppPtstaticdatavalueGetdisplayinfoplusobjectGetAsync(EPTActiveState activeState, string extraParam, bool? isDeleted, long? staticDataObjectId, long? staticDataTypeId, string staticDataTypeName, int? tenantId, long? userId)
        {
            return ApiServicesAppPtstaticdatavalueGetdisplayinfoplusobjectGetAsync(activeState, extraParam, isDeleted, staticDataObjectId, staticDataTypeId, staticDataTypeName, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif
   }

    public partial class PtCloudClient
    {

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTStaticDataDisplayInfoForTypeDto>> ApiServicesAppPtstaticdatavalueGetdisplayinfoplusobjectfortypesGetAsync(EPTActiveState activeState, bool? isDeleted, System.Collections.Generic.IEnumerable<PTStaticDataDisplayInfoTypeNameObjectId> staticDataDisplayInfoTypeIds, int? tenantId, long? userId)
        {
            return ApiServicesAppPtstaticdatavalueGetdisplayinfoplusobjectfortypesGetAsync(activeState, isDeleted, staticDataDisplayInfoTypeIds, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif
    }
}
