
namespace DravoVia.Database {
    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        public virtual System.Threading.Tasks.Task<PTCreateOrEditDocumentObjectDto> ApiServicesAppPtdocumentobjectCreateoreditdocumentobjectPostAsync(PTCreateOrEditDocumentObjectDto body)
        {
            return ApiServicesAppPtdocumentobjectCreateoreditdocumentobjectPostAsync(body, System.Threading.CancellationToken.None);
        }
#endif
        
        public virtual System.Threading.Tasks.Task<PTDelDocumentObjectInput> ApiServicesAppPtdocumentobjectDeletedocumentobjectDeleteAsync(long? editUserId, System.Collections.Generic.IEnumerable<long> ids, bool? removeFromDb, string repositoryFilenames, int? tenantId)
        {
            return ApiServicesAppPtdocumentobjectDeletedocumentobjectDeleteAsync(editUserId, ids, removeFromDb, repositoryFilenames, tenantId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDocumentObjectDto>> ApiServicesAppPtdocumentobjectGetdocumentobjectGetAsync(System.Collections.Generic.IEnumerable<long> fileObjectTypes, long? id, int? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> objectTypes, System.Collections.Generic.IEnumerable<long> productIds, long? pTDocumentObjectAdministrationId, long? pTObjectId, int? tenantId)
        {
            return ApiServicesAppPtdocumentobjectGetdocumentobjectGetAsync(fileObjectTypes, id, isDeleted, jobIds, objectTypes, productIds, pTDocumentObjectAdministrationId, pTObjectId, tenantId, System.Threading.CancellationToken.None);
        }
        
#if PTCLOUD_UNCALLED
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTDocumentObjectAuditForViewDto>> ApiServicesAppPtdocumentobjectGetptdocumentobjectauditGetAsync(long? documentObjectId, long? id, int? tenantId)
        {
            return ApiServicesAppPtdocumentobjectGetptdocumentobjectauditGetAsync(documentObjectId, id, tenantId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTCreateOrEditDocumentObjectAdministrationDto> ApiServicesAppPtdocumentobjectadministrationCreateoreditdocumentobjectadministrationPostAsync(PTCreateOrEditDocumentObjectAdministrationDto body)
        {
            return ApiServicesAppPtdocumentobjectadministrationCreateoreditdocumentobjectadministrationPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTDelDocumentObjectAdministrationInput> ApiServicesAppPtdocumentobjectadministrationDeletedocumentobjectadministrationDeleteAsync(long? editUserId, long? id, bool? removeFromDb, int? tenantId)
        {
            return ApiServicesAppPtdocumentobjectadministrationDeletedocumentobjectadministrationDeleteAsync(editUserId, id, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }
#endif
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDocumentObjectAdministrationDto>> ApiServicesAppPtdocumentobjectadministrationGetdocumentobjectadministrationGetAsync(long? id, int? isDeleted, int? tenantId)
        {
            return ApiServicesAppPtdocumentobjectadministrationGetdocumentobjectadministrationGetAsync(id, isDeleted, tenantId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTCreateOrEditDrawingDto> ApiServicesAppPtdrawingCreateoreditdrawingPostAsync(PTCreateOrEditDrawingDto body)
        {
            return ApiServicesAppPtdrawingCreateoreditdrawingPostAsync(body, System.Threading.CancellationToken.None);
        }
        
#if PTCLOUD_UNCALLED
        public virtual System.Threading.Tasks.Task ApiServicesAppPtdrawingDeletedrawingDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdrawingDeletedrawingDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetDrawingDto>> ApiServicesAppPtdrawingGetdrawingGetAsync(EPTActiveState activeState, long? entityTypeId, long? id, bool? isDeleted, long? pTJobId, string sheetNum, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdrawingGetdrawingGetAsync(activeState, entityTypeId, id, isDeleted, pTJobId, sheetNum, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
#if PTCLOUD_UNCALLED
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetDrawingDocumentPathByPieceIdDto>> ApiServicesAppPtdrawingGetdrawingdocumentpathbypieceidGetAsync(EPTActiveState activeState, bool? isDeleted, long? manufacturingPieceId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdrawingGetdrawingdocumentpathbypieceidGetAsync(activeState, isDeleted, manufacturingPieceId, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetDrawingAuditDto>> ApiServicesAppPtdrawingGetdrawingauditGetAsync(EPTActiveState activeState, long? drawingId, long? id, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdrawingGetdrawingauditGetAsync(activeState, drawingId, id, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTImportDrawingDto> ApiServicesAppPtdrawingImportPostAsync(PTImportDrawingDto body)
        {
            return ApiServicesAppPtdrawingImportPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTEditDrawingDetailErectionPieceDto> ApiServicesAppPtdrawingUpdateerectionpiecedrawingdetailsPutAsync(PTEditDrawingDetailErectionPieceDto body)
        {
            return ApiServicesAppPtdrawingUpdateerectionpiecedrawingdetailsPutAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTGetDrawingDto> ApiServicesAppPtdrawingGetdefaultsGetAsync()
        {
            return ApiServicesAppPtdrawingGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }
#endif
        
        public virtual System.Threading.Tasks.Task<PTCreateOrEditDrawingRevisionDto> ApiServicesAppPtdrawingrevisionCreateoreditdrawingrevisionPostAsync(PTCreateOrEditDrawingRevisionDto body)
        {
            return ApiServicesAppPtdrawingrevisionCreateoreditdrawingrevisionPostAsync(body, System.Threading.CancellationToken.None);
        }
        
#if PTCLOUD_UNCALLED
        public virtual System.Threading.Tasks.Task ApiServicesAppPtdrawingrevisionDeletedrawingrevisionDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdrawingrevisionDeletedrawingrevisionDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDrawingRevisionDto>> ApiServicesAppPtdrawingrevisionGetdrawingrevisionGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, long? pTJobId, string sheetNum, int? tenantId, long? userId)
        {
            return ApiServicesAppPtdrawingrevisionGetdrawingrevisionGetAsync(activeState, id, isDeleted, pTJobId, sheetNum, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
#if PTCLOUD_UNCALLED
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetSheetNumByJobIdDto>> ApiServicesAppPtdrawingrevisionGetsheetnumbyjobidGetAsync(long? pTJobId, int? tenantId)
        {
            return ApiServicesAppPtdrawingrevisionGetsheetnumbyjobidGetAsync(pTJobId, tenantId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PTDrawingRevisionDto> ApiServicesAppPtdrawingrevisionGetdefaultsGetAsync()
        {
            return ApiServicesAppPtdrawingrevisionGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetDrawingRevisionAuditDto>> ApiServicesAppPtdrawingrevisionGetdrawingrevisionauditGetAsync(long? drawingRevisionId)
        {
            return ApiServicesAppPtdrawingrevisionGetdrawingrevisionauditGetAsync(drawingRevisionId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<int> ApiServicesAppPtdrawingrevisionGetdrawingrevmaxseqnoGetAsync(long? pTJobId, string sheetNum)
        {
            return ApiServicesAppPtdrawingrevisionGetdrawingrevmaxseqnoGetAsync(pTJobId, sheetNum, System.Threading.CancellationToken.None);
        }
#endif

    }
}
