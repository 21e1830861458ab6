namespace DravoVia.Database {
    using System = global::System;
    
    
    public partial class PtCloudClient {
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListByPourJobProductDto>> ApiServicesAppPtmanufacturingpiecelistGetptmanufacturingpiecelistbypourjobproductGetAsync(EPTActiveState activeState, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<long> jobId, System.Nullable<long> jobProductId, System.Nullable<long> pourId, System.Nullable<int> tenantId, System.Nullable<long> userId) {
            return this.ApiServicesAppPtmanufacturingpiecelistGetptmanufacturingpiecelistbypourjobproductGetAsync(activeState, id, isDeleted, jobId, jobProductId, pourId, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetControlNumbersBySearchTextDto>> ApiServicesAppPtmanufacturingpiecelistGetcontrolnumbersbysearchtextGetAsync(EPTActiveState activeState, string control, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<long> jobId, System.Nullable<int> maxResults, System.Nullable<int> tenantId, System.Nullable<long> userId) {
            return this.ApiServicesAppPtmanufacturingpiecelistGetcontrolnumbersbysearchtextGetAsync(activeState, control, id, isDeleted, jobId, maxResults, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTUpdateManufacturingPieceListQCStatusDto> ApiServicesAppPtmanufacturingpiecelistUpdatemanufacturingpiecelistqcstatusPutAsync(PTUpdateManufacturingPieceListQCStatusDto body)
        {
            return this.ApiServicesAppPtmanufacturingpiecelistUpdatemanufacturingpiecelistqcstatusPutAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListStackLocatorForTypeDto>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceliststacklocatorfortypesGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, string lot, string plant, System.Nullable<int> tenantId, System.Nullable<long> userId) {
            return this.ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceliststacklocatorfortypesGetAsync(activeState, isDeleted, lot, plant, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTManufacturingPieceListStackDto> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceliststacklocationGetAsync(EPTActiveState activeState, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<int> tenantId, System.Nullable<long> userId) {
            return this.ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpieceliststacklocationGetAsync(activeState, id, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTUpdateManufacturingPieceListStackDto> ApiServicesAppPtmanufacturingpiecelistUpdatemanufacturingpieceliststacklocationPutAsync(PTUpdateManufacturingPieceListStackDto body)
        {
            return this.ApiServicesAppPtmanufacturingpiecelistUpdatemanufacturingpieceliststacklocationPutAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListFindBestDto>> ApiServicesAppPtmanufacturingpiecelistFindbeststackedpiecePostAsync(PTGetManufacturingPieceListFindBestInput body)
        {
            return this.ApiServicesAppPtmanufacturingpiecelistFindbeststackedpiecePostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTImportManufacturingPieceListDto> ApiServicesAppPtmanufacturingpiecelistImportmanufacturingpiecelistPostAsync(PTImportManufacturingPieceListDto body)
        {
            return this.ApiServicesAppPtmanufacturingpiecelistImportmanufacturingpiecelistPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTManufacturingPiecesDetailsForWidgetDto>> ApiServicesAppPtmanufacturingpiecelistGetptmanufacturingpiecesdetailsforwidgetGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Nullable<long> jobId, System.Nullable<double> loadNumber, System.Nullable<long> pieceId, System.Nullable<int> tenantId, System.Nullable<long> userId) {
            return this.ApiServicesAppPtmanufacturingpiecelistGetptmanufacturingpiecesdetailsforwidgetGetAsync(activeState, isDeleted, jobId, loadNumber, pieceId, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceListStrippingWidgetDetailsDto>> ApiServicesAppPtmanufacturingpiecelistGetptmanufacturingpieceliststrippingwidgetdetailsGetAsync(EPTActiveState activeState, System.Nullable<bool> hideChildMarks, System.Nullable<bool> hideStrippedPieces, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<System.DateTimeOffset> stripDate, System.Nullable<int> tenantId, System.Nullable<long> userId) {
            return this.ApiServicesAppPtmanufacturingpiecelistGetptmanufacturingpieceliststrippingwidgetdetailsGetAsync(activeState, hideChildMarks, hideStrippedPieces, id, isDeleted, stripDate, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceListStrippingWidgetLocationsDto>> ApiServicesAppPtmanufacturingpiecelistGetptmanufacturingpieceliststrippingwidgetlocationsGetAsync(EPTActiveState activeState, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<int> tenantId, System.Nullable<long> userId) {
            return this.ApiServicesAppPtmanufacturingpiecelistGetptmanufacturingpieceliststrippingwidgetlocationsGetAsync(activeState, id, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTUpdateManufacturingPieceListStrippingOrderDto> ApiServicesAppPtmanufacturingpiecelistUpdateptmanufacturingpieceliststrippingorderPutAsync(PTUpdateManufacturingPieceListStrippingOrderDto body)
        {
            return this.ApiServicesAppPtmanufacturingpiecelistUpdateptmanufacturingpieceliststrippingorderPutAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTStripUnStripManufacturingPieceListPieceDto> ApiServicesAppPtmanufacturingpiecelistStripunstripmanufacturingpiecelistpiecePostAsync(PTStripUnStripManufacturingPieceListPieceDto body)
        {
            return this.ApiServicesAppPtmanufacturingpiecelistStripunstripmanufacturingpiecelistpiecePostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListDetailDto>> ApiServicesAppPtmanufacturingpiecelistdetailGetmanufacturingpiecelistdetailGetAsync(System.Nullable<int> isDeleted, System.Nullable<long> jobId, System.Nullable<long> jobProductId, System.Nullable<long> manufacturingPieceListId, System.Nullable<long> markId, System.Nullable<long> pourId, System.Nullable<int> tenantId) {
            return this.ApiServicesAppPtmanufacturingpiecelistdetailGetmanufacturingpiecelistdetailGetAsync(isDeleted, jobId, jobProductId, manufacturingPieceListId, markId, pourId, tenantId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListDetailBOMQCDto>> ApiServicesAppPtmanufacturingpiecelistdetailGetmanufacturingpiecelistdetailbomqcGetAsync(string check, System.Nullable<int> isDeleted, System.Collections.Generic.IEnumerable<long> manufacturingPieceListIds, System.Nullable<int> tenantId) {
            return this.ApiServicesAppPtmanufacturingpiecelistdetailGetmanufacturingpiecelistdetailbomqcGetAsync(check, isDeleted, manufacturingPieceListIds, tenantId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTGetManufacturingPieceListDetailStartEndInput> ApiServicesAppPtmanufacturingpiecelistdetailGetptqcstagestartenddateforpieceGetAsync(System.Nullable<System.DateTimeOffset> endDate, System.Nullable<long> manufacturingPieceListId, string stage, System.Nullable<System.DateTimeOffset> startDate, System.Nullable<int> tenantId) {
            return this.ApiServicesAppPtmanufacturingpiecelistdetailGetptqcstagestartenddateforpieceGetAsync(endDate, manufacturingPieceListId, stage, startDate, tenantId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTUpdateManufacturingPieceListDetailDto> ApiServicesAppPtmanufacturingpiecelistdetailUpdateptmanufacturingpiecelistdetailstatusPutAsync(PTUpdateManufacturingPieceListDetailDto body)
        {
            return this.ApiServicesAppPtmanufacturingpiecelistdetailUpdateptmanufacturingpiecelistdetailstatusPutAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTUpdateManufacturingPieceListQCStatusDetailDto> ApiServicesAppPtmanufacturingpiecelistdetailUpdateptmanufacturingpiecelistdetailqcstatusPutAsync(PTUpdateManufacturingPieceListQCStatusDetailDto body)
        {
            return this.ApiServicesAppPtmanufacturingpiecelistdetailUpdateptmanufacturingpiecelistdetailqcstatusPutAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTCheckStartInspectionDetailDto> ApiServicesAppPtmanufacturingpiecelistdetailCheckstartinspectiondetailPostAsync(PTCheckStartInspectionDetailDto body)
        {
            return this.ApiServicesAppPtmanufacturingpiecelistdetailCheckstartinspectiondetailPostAsync(body, System.Threading.CancellationToken.None);
        }
    }
}
