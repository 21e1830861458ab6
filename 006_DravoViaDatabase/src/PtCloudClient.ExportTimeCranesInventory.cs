namespace DravoVia.Database {

	#pragma warning disable
	
	using System = global::System;

    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTCreateOrEditTimeCardDto>> ApiServicesAppPtexporttimeCreateoreditPostAsync(System.Collections.Generic.IEnumerable<PTCreateOrEditTimeCardDto> body)
        {
            return ApiServicesAppPtexporttimeCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtexporttimeDeleteDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtexporttimeDeleteDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetTimeCardAuditDto>> ApiServicesAppPtexporttimeGettimecardauditGetAsync(long? timeCardId)
        {
            return ApiServicesAppPtexporttimeGettimecardauditGetAsync(timeCardId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetCodesAndCommentsForJobProductDto>> ApiServicesAppPtexporttimeGetcodesandcommentsforjobproductGetAsync(EPTActiveState activeState, bool? isDeleted, long? jobId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtexporttimeGetcodesandcommentsforjobproductGetAsync(activeState, isDeleted, jobId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetExportTimeCardSummaryDto>> ApiServicesAppPtexporttimeGetexporttimecardsummaryGetAsync(EPTActiveState activeState, System.DateTimeOffset? fromDate, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtexporttimeGetexporttimecardsummaryGetAsync(activeState, fromDate, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTTimeCardExportDto> ApiServicesAppPtexporttimeExporttimecardPostAsync(PTTimeCardExportDto body)
        {
            return ApiServicesAppPtexporttimeExporttimecardPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTImportTimeCardDto> ApiServicesAppPtexporttimeImportPostAsync(PTImportTimeCardDto body)
        {
            return ApiServicesAppPtexporttimeImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditGantryCraneDto> ApiServicesAppPtgantrycraneGetdefaultsGetAsync()
        {
            return ApiServicesAppPtgantrycraneGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGantryCraneDto>> ApiServicesAppPtgantrycraneGetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, string name, int? tenantId, bool? usedInLoading, long? userId)
        {
            return ApiServicesAppPtgantrycraneGetGetAsync(activeState, id, isDeleted, name, tenantId, usedInLoading, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGantryCraneAuditDto>> ApiServicesAppPtgantrycraneGetgantrycraneauditGetAsync(EPTActiveState activeState, long? gantryCraneId, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtgantrycraneGetgantrycraneauditGetAsync(activeState, gantryCraneId, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGantryCraneDisplayInfoDto>> ApiServicesAppPtgantrycraneGetdisplayinfoGetAsync(EPTActiveState activeState, bool? isDeleted, int? tenantId, bool? usedInLoading, long? userId)
        {
            return ApiServicesAppPtgantrycraneGetdisplayinfoGetAsync(activeState, isDeleted, tenantId, usedInLoading, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditGantryCraneDto> ApiServicesAppPtgantrycraneCreateoreditPostAsync(PTCreateOrEditGantryCraneDto body)
        {
            return ApiServicesAppPtgantrycraneCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPtgantrycraneDeleteDeleteAsync(long? id, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtgantrycraneDeleteDeleteAsync(id, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditInventoryMasterDto> ApiServicesAppPtinventorymasterCreateoreditinventorymasterPostAsync(PTCreateOrEditInventoryMasterDto body)
        {
            return ApiServicesAppPtinventorymasterCreateoreditinventorymasterPostAsync(body, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelInventoryMasterInput> ApiServicesAppPtinventorymasterDeleteinventorymasterDeleteAsync(long? editUserId, System.Collections.Generic.IEnumerable<long> ids, bool? removeFromDb, int? tenantId)
        {
            return ApiServicesAppPtinventorymasterDeleteinventorymasterDeleteAsync(editUserId, ids, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }
#endif

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetInventoryMasterDto>> ApiServicesAppPtinventorymasterGetinventorymasterGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, string name, long? plantId, int? tenantId, long? typeId, long? userId)
        {
            return ApiServicesAppPtinventorymasterGetinventorymasterGetAsync(activeState, id, isDeleted, name, plantId, tenantId, typeId, userId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTGetInventoryMasterDto> ApiServicesAppPtinventorymasterGetdefaultsGetAsync()
        {
            return ApiServicesAppPtinventorymasterGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTImportInventoryMasterDto> ApiServicesAppPtinventorymasterImportPostAsync(PTImportInventoryMasterDto body)
        {
            return ApiServicesAppPtinventorymasterImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetInventoryMasterAuditDto>> ApiServicesAppPtinventorymasterGetinventorymasterauditGetAsync(long? inventoryMasterId)
        {
            return ApiServicesAppPtinventorymasterGetinventorymasterauditGetAsync(inventoryMasterId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTJobDto> ApiServicesAppPtjobGetdefaultsGetAsync()
        {
            return ApiServicesAppPtjobGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }
#endif

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTJobDto>> ApiServicesAppPtjobGetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, string number, long? plantId, string projectLink, EPTJobSelectType selectType, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjobGetGetAsync(activeState, id, isDeleted, number, plantId, projectLink, selectType, tenantId, userId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTJobDisplayInfoDto>> ApiServicesAppPtjobGetdisplayinfoGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, long? plantId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjobGetdisplayinfoGetAsync(activeState, id, isDeleted, plantId, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif
    }

    #pragma warning restore

}
