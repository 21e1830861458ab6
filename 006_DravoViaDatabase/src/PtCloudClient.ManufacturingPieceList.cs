namespace DravoVia.Database
{
    public partial class PtCloudClient
    {

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTEditLoadPaymentDto> ApiServicesAppPtloadpaymentEditloadpaymentPostAsync(PTEditLoadPaymentDto body)
        {
            return ApiServicesAppPtloadpaymentEditloadpaymentPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetLoadPaymentTrailerByJobFilterDto>> ApiServicesAppPtloadpaymentGetptloadpaymenttrailerbyjobfilterGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> pTJobIds, int? tenantId, long? userId)
        {
            return ApiServicesAppPtloadpaymentGetptloadpaymenttrailerbyjobfilterGetAsync(activeState, id, isDeleted, pTJobIds, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetLoadPaymentAuditDto>> ApiServicesAppPtloadpaymentGetloadpaymentauditGetAsync(long? loadPaymentId)
        {
            return ApiServicesAppPtloadpaymentGetloadpaymentauditGetAsync(loadPaymentId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditManufacturingPieceListDto> ApiServicesAppPtmanufacturingpiecelistCreateoreditmanufacturingpiecelistPostAsync(PTCreateOrEditManufacturingPieceListDto body)
        {
            return ApiServicesAppPtmanufacturingpiecelistCreateoreditmanufacturingpiecelistPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTDeleteManufacturingPieceListInput> ApiServicesAppPtmanufacturingpiecelistDeletemanufacturingpiecelistDeleteAsync(long editUserId, long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, string programArea, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmanufacturingpiecelistDeletemanufacturingpiecelistDeleteAsync(editUserId, id, ids, isDeleted, lastChanged, programArea, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceAuditDto>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceauditGetAsync(long? manufacturingPieceId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceauditGetAsync(manufacturingPieceId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceAuditClassicDto>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceauditclassicGetAsync(EPTActiveState activeState, long? id, bool? isColumnChangedType, bool? isDeleted, long? manufacturingPieceId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceauditclassicGetAsync(activeState, id, isColumnChangedType, isDeleted, manufacturingPieceId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListControlDto>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiececontrollistGetAsync(string control, long? jobProductId, int? tenantId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiececontrollistGetAsync(control, jobProductId, tenantId, System.Threading.CancellationToken.None);
        }
#endif

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistGetAsync(EPTActiveState activeState, string bedNo, string control, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> markIds, System.DateTimeOffset? planDate, System.Collections.Generic.IEnumerable<long> plantIds, System.Collections.Generic.IEnumerable<long> pourIds, System.Collections.Generic.IEnumerable<long> productIds, EMPLSelectType selectType, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistGetAsync(activeState, bedNo, control, id, isDeleted, jobIds, markIds, planDate, plantIds, pourIds, productIds, selectType, tenantId, userId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceListDtoJsDates>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistjsdatesPostAsync(PTGetManufacturingPieceListInputJsDates body)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistjsdatesPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTManufacturingStatusChangeInput> ApiServicesAppPtmanufacturingpiecelistUpdatemanufacturingstatusPutAsync(PTManufacturingStatusChangeInput body)
        {
            return ApiServicesAppPtmanufacturingpiecelistUpdatemanufacturingstatusPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceListConciseDto>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistconciseGetAsync(EPTActiveState activeState, string bedNo, string control, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> markIds, System.DateTimeOffset? planDate, System.Collections.Generic.IEnumerable<long> plantIds, System.Collections.Generic.IEnumerable<long> pourIds, System.Collections.Generic.IEnumerable<long> productIds, EMPLSelectType selectType, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistconciseGetAsync(activeState, bedNo, control, id, isDeleted, jobIds, markIds, planDate, plantIds, pourIds, productIds, selectType, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTGetManufacturingPieceListDto> ApiServicesAppPtmanufacturingpiecelistGetdefaultsGetAsync()
        {
            return ApiServicesAppPtmanufacturingpiecelistGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPiecePlantFilter>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceplantfilterGetAsync(EPTActiveState activeState, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceplantfilterGetAsync(activeState, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListStripPourDto>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpourpiecesGetAsync(EPTActiveState activeState, bool? isDeleted, long? manufacturingPieceId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpourpiecesGetAsync(activeState, isDeleted, manufacturingPieceId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTManufacturingPieceDetailsDto> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecedetailsGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecedetailsGetAsync(activeState, id, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListDisplayInfoDto>> ApiServicesAppPtmanufacturingpiecelistGetdisplayinfoGetAsync(EPTActiveState activeState, bool? isDeleted, long? objectId, EPTManufacturingDisplayInfoSelectType selectType, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetdisplayinfoGetAsync(activeState, isDeleted, objectId, selectType, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTUpdateManufacturingPieceListStripPourDto> ApiServicesAppPtmanufacturingpiecelistUpdatemanufacturingpourpiecesPutAsync(PTUpdateManufacturingPieceListStripPourDto body)
        {
            return ApiServicesAppPtmanufacturingpiecelistUpdatemanufacturingpourpiecesPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTManufacturingPieceListQCStatusDto> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistqcstatusGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistqcstatusGetAsync(activeState, id, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif
    }
}
