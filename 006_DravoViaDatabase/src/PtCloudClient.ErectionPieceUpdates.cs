namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTCreateUpdateErectionPieceListLoadDto> ApiServicesAppPterectionpieceUpdateloadsaysncPutAsync(System.Collections.Generic.IEnumerable<PTCreateUpdateErectionPieceListLoadDto> body)
        {
            return ApiServicesAppPterectionpieceUpdateloadsaysncPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditErectionJobColorsDto> ApiServicesAppPterectionpieceUpdatejoberectioncolorsPutAsync(PTEditErectionJobColorsDto body)
        {
            return ApiServicesAppPterectionpieceUpdatejoberectioncolorsPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTUpdateErectionPieceListZeroLoadsDto> ApiServicesAppPterectionpieceUpdatezeroloadsPutAsync(PTUpdateErectionPieceListZeroLoadsDto body)
        {
            return ApiServicesAppPterectionpieceUpdatezeroloadsPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditPreAssignErectionPieceDto> ApiServicesAppPterectionpiecePreassignpiecePostAsync(PTEditPreAssignErectionPieceDto body)
        {
            return ApiServicesAppPterectionpiecePreassignpiecePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditErectionPieceLoadDetailDto> ApiServicesAppPterectionpieceUpdatepterectionpiecelistloadPutAsync(PTEditErectionPieceLoadDetailDto body)
        {
            return ApiServicesAppPterectionpieceUpdatepterectionpiecelistloadPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditLoadAssignErectionPieceDto> ApiServicesAppPterectionpieceAssignpterectionpiecetotrailerPostAsync(PTEditLoadAssignErectionPieceDto body)
        {
            return ApiServicesAppPterectionpieceAssignpterectionpiecetotrailerPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditLoadUnAssignErectionPieceDto> ApiServicesAppPterectionpieceUnassignpterectionpiecefromtrailerPostAsync(PTEditLoadUnAssignErectionPieceDto body)
        {
            return ApiServicesAppPterectionpieceUnassignpterectionpiecefromtrailerPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditLoadUnAssignErectionPieceDto> ApiServicesAppPterectionpieceUnassignallpterectionpiecesfromtrailerPostAsync(PTEditLoadUnAssignErectionPieceDto body)
        {
            return ApiServicesAppPterectionpieceUnassignallpterectionpiecesfromtrailerPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditLoadAssignErectionPieceDto> ApiServicesAppPterectionpieceAssignallpterectionpiecestotrailerPostAsync(PTEditLoadAssignErectionPieceDto body)
        {
            return ApiServicesAppPterectionpieceAssignallpterectionpiecestotrailerPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditErectionPieceShipLoadDto> ApiServicesAppPterectionpieceUpdatepterectionpiecelistshiploadPutAsync(PTEditErectionPieceShipLoadDto body)
        {
            return ApiServicesAppPterectionpieceUpdatepterectionpiecelistshiploadPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditShipErectionPieceLoadDto> ApiServicesAppPterectionpieceShippterectionpieceloadPostAsync(PTEditShipErectionPieceLoadDto body)
        {
            return ApiServicesAppPterectionpieceShippterectionpieceloadPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditUnShipErectionPieceLoadDto> ApiServicesAppPterectionpieceUnshippterectionpieceloadPostAsync(PTEditUnShipErectionPieceLoadDto body)
        {
            return ApiServicesAppPterectionpieceUnshippterectionpieceloadPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditArriveErectionPieceLoadDto> ApiServicesAppPterectionpieceArrivepterectionpieceloadPostAsync(PTEditArriveErectionPieceLoadDto body)
        {
            return ApiServicesAppPterectionpieceArrivepterectionpieceloadPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditReturnErectionPieceDto> ApiServicesAppPterectionpieceReturnpterectionpiecePostAsync(PTEditReturnErectionPieceDto body)
        {
            return ApiServicesAppPterectionpieceReturnpterectionpiecePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditErectionPieceSetDto> ApiServicesAppPterectionpieceUpdatepterectionpiecelistsetPutAsync(PTEditErectionPieceSetDto body)
        {
            return ApiServicesAppPterectionpieceUpdatepterectionpiecelistsetPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditSetErectionPieceDto> ApiServicesAppPterectionpieceSetpterectionpiecePostAsync(PTEditSetErectionPieceDto body)
        {
            return ApiServicesAppPterectionpieceSetpterectionpiecePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditUnSetErectionPieceDto> ApiServicesAppPterectionpieceUnsetpterectionpiecePostAsync(PTEditUnSetErectionPieceDto body)
        {
            return ApiServicesAppPterectionpieceUnsetpterectionpiecePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditRenumberErectionPieceDto> ApiServicesAppPterectionpieceRenumberpterectionpiecesPostAsync(PTEditRenumberErectionPieceDto body)
        {
            return ApiServicesAppPterectionpieceRenumberpterectionpiecesPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditErectionBatchUpdateDto> ApiServicesAppPterectionpieceBatchupdatepterectionpiecesPostAsync(PTEditErectionBatchUpdateDto body)
        {
            return ApiServicesAppPterectionpieceBatchupdatepterectionpiecesPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTEditErectionSetDatesDto> ApiServicesAppPterectionpieceSetpterectionpiecedatesPostAsync(PTEditErectionSetDatesDto body)
        {
            return ApiServicesAppPterectionpieceSetpterectionpiecedatesPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTImportErectionPieceDto> ApiServicesAppPterectionpieceImportPostAsync(PTImportErectionPieceDto body)
        {
            return ApiServicesAppPterectionpieceImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTImportErectionFromMarkDto> ApiServicesAppPterectionpieceImportfrommarkPostAsync(System.Collections.Generic.IEnumerable<PTImportErectionFromMarkDto> body)
        {
            return ApiServicesAppPterectionpieceImportfrommarkPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPterectionpieceDeleteDeleteAsync(System.Nullable<long> id, System.Collections.Generic.IEnumerable<long> ids, System.Nullable<bool> isDeleted, System.Nullable<long> jobId, System.Nullable<long> lastChanged, System.Nullable<bool> removeFromDb, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppPterectionpieceDeleteDeleteAsync(id, ids, isDeleted, jobId, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPterectionpieceDeleteallDeleteAsync(System.Nullable<long> id, System.Collections.Generic.IEnumerable<long> ids, System.Nullable<bool> isDeleted, System.Nullable<long> jobId, System.Nullable<long> lastChanged, System.Nullable<bool> removeFromDb, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppPterectionpieceDeleteallDeleteAsync(id, ids, isDeleted, jobId, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTErectionPieceListSwapPiecesForLoadingDailyWidget> ApiServicesAppPterectionpieceSwappterectionpiecelistpiecesforloadingdailywidgetPostAsync(PTErectionPieceListSwapPiecesForLoadingDailyWidget body)
        {
            return ApiServicesAppPterectionpieceSwappterectionpiecelistpiecesforloadingdailywidgetPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PTTimeCardDto> ApiServicesAppPtexporttimeGetdefaultsGetAsync()
        {
            return ApiServicesAppPtexporttimeGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTTimeCardDto>> ApiServicesAppPtexporttimeGetGetAsync(EPTActiveState activeState, System.Nullable<long> activityValueId, string department, System.Nullable<long> employeeId, System.Nullable<System.DateTimeOffset> fromDate, System.Nullable<long> id, System.Nullable<bool> isDeleted, string job, string product, EPTTimeCardSelType selType, System.Nullable<long> supervisorId, System.Nullable<int> tenantId, System.Nullable<System.DateTimeOffset> toDate, System.Nullable<long> userId)
        {
            return ApiServicesAppPtexporttimeGetGetAsync(activeState, activityValueId, department, employeeId, fromDate, id, isDeleted, job, product, selType, supervisorId, tenantId, toDate, userId, System.Threading.CancellationToken.None);
        }
    }
}
