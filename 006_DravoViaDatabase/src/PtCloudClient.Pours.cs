
/*
 * Gives each pour-related call on the partial PtCloudClient class a shorter overload without a
 * cancellation token. Each such method passes its arguments, in the same order, to the same-named
 * overload that takes a trailing CancellationToken, supplies CancellationToken.None, and returns
 * that overload's Task directly. No state is kept or shared here, and nothing is validated or
 * transformed on the way, so nulls and empty collections reach the token-taking overload exactly
 * as the caller gave them.
 */
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <summary>
        /// Virtual, like every wrapper in this class, so a subclass or test double can replace this
        /// convenience entry point without touching the token-taking overload.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateUpdatePourBOMDetailInput> ApiServicesAppPtpourCreatepourbomdetailPostAsync(PTCreateUpdatePourBOMDetailInput body)
        {
            // The Task is returned as-is rather than awaited, so no state machine is built here,
            // and an exception thrown synchronously by the called overload reaches the caller at
            // call time, not when the task is awaited.
            return ApiServicesAppPtpourCreatepourbomdetailPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Get all Pour Job Colors for view.</summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPourJobColorsForViewDto>> ApiServicesAppPtpourGetpourjobcolorsGetAsync(System.Collections.Generic.IEnumerable<long> bedIds, System.Collections.Generic.IEnumerable<long> bedLocationIds, string bedNo, System.DateTimeOffset? fromDate, int? getAllPlanned, int? getCutPours, long? id, System.Collections.Generic.IEnumerable<long> ids, int? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> jobProductIds, long? markId, System.DateTimeOffset? planDate, System.Collections.Generic.IEnumerable<long> plantIds, int? pourNo, System.Collections.Generic.IEnumerable<long> productCodeIds, System.Collections.Generic.IEnumerable<long> productTypeIds, int? tenantId, System.DateTimeOffset? toDate)
        {
            // The 19 arguments are forwarded by position, and several neighbours share a type
            // (bedIds, bedLocationIds and ids are all IEnumerable<long>; getAllPlanned,
            // getCutPours and isDeleted are all int?). A reordering mistake here would still
            // compile and silently swap filters, so keep this list in step with the declaration
            // above.
            return ApiServicesAppPtpourGetpourjobcolorsGetAsync(bedIds, bedLocationIds, bedNo, fromDate, getAllPlanned, getCutPours, id, ids, isDeleted, jobIds, jobProductIds, markId, planDate, plantIds, pourNo, productCodeIds, productTypeIds, tenantId, toDate, System.Threading.CancellationToken.None);
        }

        /// <summary>PourTooltip View</summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPourToolTipForViewDto>> ApiServicesAppPtpourGetpourtooltipGetAsync(long? pourId, int? tenantId, long? userId)
        {
            // pourId and userId are both long?, so swapping them would compile without error. Null
            // values are passed on untouched.
            return ApiServicesAppPtpourGetpourtooltipGetAsync(pourId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>Create or edit the PourJobColor.</summary>
        public virtual System.Threading.Tasks.Task<PTEditPourJobColorDto> ApiServicesAppPtpourEditpourjobcolorPostAsync(PTEditPourJobColorDto body)
        {
            // With CancellationToken.None the returned task cannot be cancelled through this entry
            // point. Callers that need a timeout or cancellation must call the token-taking
            // overload themselves.
            return ApiServicesAppPtpourEditpourjobcolorPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Delete a Pour.</summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<PTDelPourInput> ApiServicesAppPtpourDeletepourDeleteAsync(long? editUserId, long? id, string programArea, bool? removeFromDb, int? tenantId)
        {
            // editUserId and id are both long?, so their order here must match the called overload
            // exactly. removeFromDb stays nullable, and a null is forwarded as null rather than
            // defaulted to false.
            return ApiServicesAppPtpourDeletepourDeleteAsync(editUserId, id, programArea, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>Adds a Pour</summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditPourDto> ApiServicesAppPtpourCreateoreditpourPostAsync(PTCreateOrEditPourDto body)
        {
            return ApiServicesAppPtpourCreateoreditpourPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Unlike most members here, userId is int? while tenantId is also int?, so a swap between
        /// them would compile unnoticed.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTGetMarkBedHdrDto> ApiServicesAppPtpourGetmarkbeddataGetAsync(string bedNo, System.DateTimeOffset? planDate, int? tenantId, int? userId)
        {
            // bedNo may be null or empty. This wrapper does no checking and leaves that to the
            // overload it calls.
            return ApiServicesAppPtpourGetmarkbeddataGetAsync(bedNo, planDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>Update Pour Type for a given Id.</summary>
        public virtual System.Threading.Tasks.Task<PTPourTypeChangeInput> ApiServicesAppPtpourUpdatepourtypePutAsync(PTPourTypeChangeInput body)
        {
            // The input body is forwarded unchanged, and the returned task yields the same input
            // type.
            return ApiServicesAppPtpourUpdatepourtypePutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Takes a sequence of manufacturing piece DTOs and yields a collection of pour DTOs. The
        /// enumerable is passed through without being enumerated or copied here.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTCreateOrEditPourDto>> ApiServicesAppPtpourAddcutpoursPostAsync(System.Collections.Generic.IEnumerable<PTGetManufacturingPieceListDto> body)
        {
            return ApiServicesAppPtpourAddcutpoursPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Deletes a list of Pour</summary>
        public virtual System.Threading.Tasks.Task<int> ApiServicesAppPtpourDeletepoursDeleteAsync(long? editUserId, System.Collections.Generic.IEnumerable<long> ids, string programArea, bool? removeFromDb, int? tenantId)
        {
            // Mirrors the single-pour delete wrapper above, with an ids sequence in place of a
            // single id, and yields an int instead of a DTO.
            return ApiServicesAppPtpourDeletepoursDeleteAsync(editUserId, ids, programArea, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>Creates or Update a list of Pour</summary>
        public virtual System.Threading.Tasks.Task<int> ApiServicesAppPtpourCreateoreditpoursPostAsync(System.Collections.Generic.IEnumerable<PTCreateOrEditPourDto> body)
        {
            // The sequence is forwarded lazily as given, so a deferred query is not run in this
            // wrapper.
            return ApiServicesAppPtpourCreateoreditpoursPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Create edit from the view (for single pour).</summary>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditPourDto> ApiServicesAppPtpourCreateoreditpourfromviewPostAsync(PTGetPourForViewDto body)
        {
            // Takes a view DTO but yields an edit DTO. The type conversion is not done here.
            return ApiServicesAppPtpourCreateoreditpourfromviewPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Updates a list of Pours plan date</summary>
        public virtual System.Threading.Tasks.Task<PTUpdatePourPlanDateOutput> ApiServicesAppPtpourUpdateplandatepoursPutAsync(System.Collections.Generic.IEnumerable<PTUpdatePourPlanDateInput> body)
        {
            // Passes the whole list of plan-date inputs in one call rather than one call per pour.
            return ApiServicesAppPtpourUpdateplandatepoursPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Check if pour can made on selected bed</summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetValidPourProductDto>> ApiServicesAppPtpourCanpourproductsbemadeonbedPostAsync(System.Collections.Generic.IEnumerable<PTGetPourInput> body)
        {
            // The body is a sequence of inputs, and the result is one collection of validity DTOs
            // for all of them.
            return ApiServicesAppPtpourCanpourproductsbemadeonbedPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Add a Pour header with uploaded file</summary>
        public virtual System.Threading.Tasks.Task<PTPourImportFileOutput> ApiServicesAppPtpourUploadpourimportfilePostAsync(PTPourImportFileInput body)
        {
            // The import file input is passed on unchanged, including any content it carries.
            return ApiServicesAppPtpourUploadpourimportfilePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Delete a Pour Header.</summary>
        public virtual System.Threading.Tasks.Task<PTDelPourHeaderInput> ApiServicesAppPtpourDeletepourheaderDeleteAsync(System.Guid? binaryObjectId, int? tenantId)
        {
            // binaryObjectId is Guid? and tenantId is int?, so their types protect against a swap.
            // A null binaryObjectId is still forwarded as-is.
            return ApiServicesAppPtpourDeletepourheaderDeleteAsync(binaryObjectId, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>Sets a record Pour Header as Imported, remove exising imports</summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<PTSetPourHeaderInput> ApiServicesAppPtpourSetpourheadertoimportedPostAsync(PTSetPourHeaderInput body)
        {
            // A single header input goes in, and the same input type comes back on the returned
            // task.
            return ApiServicesAppPtpourSetpourheadertoimportedPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Add a Pour from ImportHeader</summary>
        public virtual System.Threading.Tasks.Task<PTAddPourHeaderOutput> ApiServicesAppPtpourAddimportpoursPostAsync(PTAddPourHeaderInput body)
        {
            // Forwards the import header input in one call.
            return ApiServicesAppPtpourAddimportpoursPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Get All Pour Headers.</summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTPourImportHeaderDto>> ApiServicesAppPtpourGetpourheaderGetAsync(System.Guid? binaryObjectId, long? editUserId, long? id, string importName, EImportSource? importSource, bool? isImported, bool? revalidate, int? tenantId)
        {
            // editUserId and id are both long?, and isImported and revalidate are both bool?, so
            // either pair could be swapped without a compile error. importSource is a nullable
            // enum and is forwarded as-is.
            return ApiServicesAppPtpourGetpourheaderGetAsync(binaryObjectId, editUserId, id, importName, importSource, isImported, revalidate, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>Check valid caculated piece dimensions for a bed. Bed width will be used ignoring width.</summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetValidPourDimensionsDto>> ApiServicesAppPtpourCheckpourpiecedimensionsforbedPostAsync(PTCheckPourPieceDimsInput body)
        {
            // The dimension-check input is passed unchanged as a single body.
            return ApiServicesAppPtpourCheckpourpiecedimensionsforbedPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Gets Pour By Job Productfor a given Id</summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPoursByJobProductDto>> ApiServicesAppPtpourGetptpoursbyjobproductGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, long? jobId, long? jobProductId, int? tenantId, long? userId)
        {
            // activeState is a non-nullable enum, so callers must always supply a value. id,
            // jobId, jobProductId and userId are all long? and depend entirely on their position
            // here.
            return ApiServicesAppPtpourGetptpoursbyjobproductGetAsync(activeState, id, isDeleted, jobId, jobProductId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>Update Piece status on bed</summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<PTUpdatePourStatusDto> ApiServicesAppPtpourUpdatepourstatusPutAsync(PTUpdatePourStatusInput body)
        {
            // The input and output types differ, so the returned task carries a status DTO rather
            // than the request body.
            return ApiServicesAppPtpourUpdatepourstatusPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>Gets Pour All From and Cut Bar Summery</summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTPourAllFormCutBarSummeryDto>> ApiServicesAppPtpourGetptpourallformcutbarsummeryGetAsync(EPTActiveState activeState, bool? isDeleted, System.Collections.Generic.IEnumerable<long> plantIds, System.DateTimeOffset? productionDate, bool? rebarOnly, int? tenantId, long? userId)
        {
            // isDeleted and rebarOnly are both bool?, so their order must match the called
            // overload. plantIds is forwarded without enumeration.
            return ApiServicesAppPtpourGetptpourallformcutbarsummeryGetAsync(activeState, isDeleted, plantIds, productionDate, rebarOnly, tenantId, userId, System.Threading.CancellationToken.None);
        }
    }
}
