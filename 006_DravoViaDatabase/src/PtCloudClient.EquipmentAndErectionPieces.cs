#pragma warning disable 108 // Xamarin.iOS -- 'Object.Description' hides inherited member 'NSObject.Description'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword.

namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditEquipmentDto> ApiServicesAppPtequipmentCreateoreditequipmentPostAsync(PTCreateOrEditEquipmentDto body)
        {
            // Convenience overload: delegates to the token-taking overload with
            // CancellationToken.None, so this call cannot be cancelled; callers that need
            // cancellation or a timeout should call the overload directly.
            return ApiServicesAppPtequipmentCreateoreditequipmentPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtequipmentDeleteptequipmentDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            // Nullable arguments let the caller leave a filter unset; how an unset value, or a
            // null or empty ids sequence, reaches the request is decided by the token-taking
            // overload. Both id and ids can be supplied, so a single id and a batch travel through
            // the same call.
            return ApiServicesAppPtequipmentDeleteptequipmentDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTGetEquipmentDto> ApiServicesAppPtequipmentGetdefaultsGetAsync()
        {
            // No inputs: every argument this call needs is carried by the client itself, so the
            // result depends only on the service and the client's configuration.
            return ApiServicesAppPtequipmentGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetEquipmentDto>> ApiServicesAppPtequipmentGetptequipmentGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, string number, long? plantId, int? tenantId, long? userId)
        {
            // activeState is a non-nullable enum, so it always carries a value, unlike the
            // nullable filters beside it; the default member is sent when the caller passes
            // default.
            return ApiServicesAppPtequipmentGetptequipmentGetAsync(activeState, id, isDeleted, number, plantId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTGetEquipmentNumbersAndPlantsFilter> ApiServicesAppPtequipmentGetptequipmentnumbersandplantsfiltersGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, long? plantId, int? tenantId, long? userId)
        {
            // Same filter set as the equipment list call minus number, so the returned filter
            // values are not narrowed by an equipment number.
            return ApiServicesAppPtequipmentGetptequipmentnumbersandplantsfiltersGetAsync(activeState, id, isDeleted, plantId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTImportEquipmentDto> ApiServicesAppPtequipmentImportPostAsync(PTImportEquipmentDto body)
        {
            // Import and create-or-edit return the same DTO type they receive, so a caller can
            // read back what the service accepted for that request.
            return ApiServicesAppPtequipmentImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetEquipmentAuditDto>> ApiServicesAppPtequipmentGetequipmentauditGetAsync(long? equipmentId)
        {
            // A null equipmentId is passed through unchanged; whether it is rejected or widens the
            // query is left to the token-taking overload and the service.
            return ApiServicesAppPtequipmentGetequipmentauditGetAsync(equipmentId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetEquipmentDisplayInfoDto>> ApiServicesAppPtequipmentGetequipmentdisplayinfoGetAsync(EPTActiveState activeState, string equipment, long? id, bool? isDeleted, long? plantId, int? tenantId, long? trailerId, long? userId)
        {
            // trailerId sits next to the plant and tenant filters here, which lets display info be
            // scoped to one trailer.
            return ApiServicesAppPtequipmentGetequipmentdisplayinfoGetAsync(activeState, equipment, id, isDeleted, plantId, tenantId, trailerId, userId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtequipmentAttachdetachptequipmenttotrailerPostAsync(PTAttachDetachEquipmentToTrailerDto body)
        {
            // Returns a plain Task with no payload: success is only signalled by completing
            // without an ApiException, so callers that need the resulting state must query it
            // afterwards.
            return ApiServicesAppPtequipmentAttachdetachptequipmenttotrailerPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditErectionPieceDto> ApiServicesAppPterectionpieceGetdefaultsGetAsync()
        {
            // Returns the create-or-edit DTO rather than the read DTO, so the defaults come back
            // in the shape used when submitting a new erection piece.
            return ApiServicesAppPterectionpieceGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }
#endif

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTErectionPieceDto>> ApiServicesAppPterectionpieceGetGetAsync(EPTActiveState activeState, int? craneId, string currentSearchDate, long? id, bool? isDeleted, long? jobId, long? jobProductId, double? loadNo, System.Collections.Generic.IEnumerable<long> pieceIds, EPTErectionPieceType pieceType, long? plantId, int? searchDirection, EPTErectionPieceSearchOption searchOption, System.Collections.Generic.IEnumerable<int> selectedCranes, System.Collections.Generic.IEnumerable<long> selectedJobProducts, System.Collections.Generic.IEnumerable<long> selectedJobs, System.Collections.Generic.IEnumerable<long> selectedPlants, System.Collections.Generic.IEnumerable<double> selectedZones, EPTErectionPieceSelectType selectType, bool? showUnplanned, EPTErectionPieceStartOption startOption, int? tenantId, long? userId)
        {
            // Argument order must match the token-taking overload exactly; many neighbours share a
            // type (several long?, several IEnumerable<long>), so a swapped pair would still
            // compile and silently send the wrong filter.
            return ApiServicesAppPterectionpieceGetGetAsync(activeState, craneId, currentSearchDate, id, isDeleted, jobId, jobProductId, loadNo, pieceIds, pieceType, plantId, searchDirection, searchOption, selectedCranes, selectedJobProducts, selectedJobs, selectedPlants, selectedZones, selectType, showUnplanned, startOption, tenantId, userId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTErectionPieceAuditDto>> ApiServicesAppPterectionpieceGeterectionpieceauditGetAsync(EPTActiveState activeState, long? erectionPieceListId, bool? includeColumnChangedAudit, bool? includeManufacturingPieceAudit, bool? isDeleted, int? tenantId, long? userId)
        {
            // The two include flags let the caller choose whether column-changed and
            // manufacturing-piece audit entries are requested along with the erection piece audit.
            return ApiServicesAppPterectionpieceGeterectionpieceauditGetAsync(activeState, erectionPieceListId, includeColumnChangedAudit, includeManufacturingPieceAudit, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTErectionPieceDto>> ApiServicesAppPterectionpieceGeterectionpiecesbyidsGetAsync(EPTActiveState activeState, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, int? tenantId, long? userId)
        {
            // Every argument is forwarded unchanged with CancellationToken.None; a null or empty
            // ids sequence is handled by the token-taking overload and the service.
            return ApiServicesAppPterectionpieceGeterectionpiecesbyidsGetAsync(activeState, ids, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTErectionWorkbenchSummaryDto> ApiServicesAppPterectionpieceGeterectionworkbenchsummaryGetAsync(EPTActiveState activeState, System.Collections.Generic.IEnumerable<long> craneIds, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, int? tenantId, long? userId)
        {
            // craneIds is IEnumerable<long> here while the piece queries take selectedCranes as
            // IEnumerable<int>, so crane ids need converting when passed between these calls.
            return ApiServicesAppPterectionpieceGeterectionworkbenchsummaryGetAsync(activeState, craneIds, isDeleted, jobIds, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTErectionCraneDto>> ApiServicesAppPterectionpieceGetjobcranesGetAsync(EPTActiveState activeState, int? craneId, string currentSearchDate, long? id, bool? isDeleted, long? jobId, long? jobProductId, double? loadNo, System.Collections.Generic.IEnumerable<long> pieceIds, EPTErectionPieceType pieceType, long? plantId, int? searchDirection, EPTErectionPieceSearchOption searchOption, System.Collections.Generic.IEnumerable<int> selectedCranes, System.Collections.Generic.IEnumerable<long> selectedJobProducts, System.Collections.Generic.IEnumerable<long> selectedJobs, System.Collections.Generic.IEnumerable<long> selectedPlants, System.Collections.Generic.IEnumerable<double> selectedZones, EPTErectionPieceSelectType selectType, bool? showUnplanned, EPTErectionPieceStartOption startOption, int? tenantId, long? userId)
        {
            // Shares the full erection piece filter list with the piece, zone and list calls;
            // adding or reordering a filter means changing all four wrappers together, or the
            // calls stop lining up.
            return ApiServicesAppPterectionpieceGetjobcranesGetAsync(activeState, craneId, currentSearchDate, id, isDeleted, jobId, jobProductId, loadNo, pieceIds, pieceType, plantId, searchDirection, searchOption, selectedCranes, selectedJobProducts, selectedJobs, selectedPlants, selectedZones, selectType, showUnplanned, startOption, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTErectionZoneDto>> ApiServicesAppPterectionpieceGetjobzonesGetAsync(EPTActiveState activeState, int? craneId, string currentSearchDate, long? id, bool? isDeleted, long? jobId, long? jobProductId, double? loadNo, System.Collections.Generic.IEnumerable<long> pieceIds, EPTErectionPieceType pieceType, long? plantId, int? searchDirection, EPTErectionPieceSearchOption searchOption, System.Collections.Generic.IEnumerable<int> selectedCranes, System.Collections.Generic.IEnumerable<long> selectedJobProducts, System.Collections.Generic.IEnumerable<long> selectedJobs, System.Collections.Generic.IEnumerable<long> selectedPlants, System.Collections.Generic.IEnumerable<double> selectedZones, EPTErectionPieceSelectType selectType, bool? showUnplanned, EPTErectionPieceStartOption startOption, int? tenantId, long? userId)
        {
            // selectedZones is IEnumerable<double>, so zone values are sent as doubles;
            // whole-number zones still pass as doubles.
            return ApiServicesAppPterectionpieceGetjobzonesGetAsync(activeState, craneId, currentSearchDate, id, isDeleted, jobId, jobProductId, loadNo, pieceIds, pieceType, plantId, searchDirection, searchOption, selectedCranes, selectedJobProducts, selectedJobs, selectedPlants, selectedZones, selectType, showUnplanned, startOption, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTErectionUserFieldDisplayInfoDto>> ApiServicesAppPterectionpieceGeterectionuserfielddisplayinfoGetAsync(EPTActiveState activeState, string commandStoredProc, bool? isDeleted, int? tenantId, long? userId)
        {
            // commandStoredProc is a plain string forwarded unchanged; any check on its value is
            // left to the token-taking overload and the service.
            return ApiServicesAppPterectionpieceGeterectionuserfielddisplayinfoGetAsync(activeState, commandStoredProc, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif
    }
}
#pragma warning restore  108
