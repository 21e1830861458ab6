namespace DravoVia.Database {
    
    
    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBedLocationDto>> ApiServicesAppPtbedlocationGetbedlocationGetAsync(EPTActiveState activeState, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<long> plantId, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // Forwards with CancellationToken.None, so this request cannot be cancelled from here;
            // callers that need cancellation must use the overload that takes a token. Null filter
            // arguments are passed through unchanged to that overload.
            return ApiServicesAppPtbedlocationGetbedlocationGetAsync(activeState, id, isDeleted, plantId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTGetBedLocationDto> ApiServicesAppPtbedlocationGetbedlocationdefaultsGetAsync()
        {
            // Takes no filters; only the token is supplied, as CancellationToken.None.
            return ApiServicesAppPtbedlocationGetbedlocationdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTImportBedLocationDto> ApiServicesAppPtbedlocationImportbedlocationPostAsync(PTImportBedLocationDto body)
        {
            // The body is forwarded as given; any null or validation handling happens in the
            // overload.
            return ApiServicesAppPtbedlocationImportbedlocationPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBedLocationAuditDto>> ApiServicesAppPtbedlocationGetbedlocationauditGetAsync(System.Nullable<long> bedLocationId)
        {
            // A null bedLocationId is forwarded unchanged.
            return ApiServicesAppPtbedlocationGetbedlocationauditGetAsync(bedLocationId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditBedProductTypeDto> ApiServicesAppPtbedproducttypeCreateoreditbedproducttypePostAsync(PTCreateOrEditBedProductTypeDto body)
        {
            // Body forwarded unchanged with no cancellation.
            return ApiServicesAppPtbedproducttypeCreateoreditbedproducttypePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTDelBedProductTypeInput> ApiServicesAppPtbedproducttypeDeletebedproducttypeDeleteAsync(System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<long> lastChanged, System.Nullable<bool> removeFromDb, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // isDeleted and removeFromDb are forwarded as separate nullable flags; this wrapper
            // applies no default to either, so null reaches the overload unchanged.
            return ApiServicesAppPtbedproducttypeDeletebedproducttypeDeleteAsync(id, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBedProductTypeDto>> ApiServicesAppPtbedproducttypeGetbedproducttypeGetAsync(EPTActiveState activeState, System.Nullable<long> bedId, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<long> productTypeId, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // Seven filters forwarded in order; bedId, id and productTypeId share a type, so their
            // order matters.
            return ApiServicesAppPtbedproducttypeGetbedproducttypeGetAsync(activeState, bedId, id, isDeleted, productTypeId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTGetBedProductTypeDto> ApiServicesAppPtbedproducttypeGetbedproducttypedefaultsGetAsync()
        {
            // Only the token is supplied.
            return ApiServicesAppPtbedproducttypeGetbedproducttypedefaultsGetAsync(System.Threading.CancellationToken.None);
        }
#endif

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditBOMDto> ApiServicesAppPTBOMCreateoreditbomPostAsync(PTCreateOrEditBOMDto body)
        {
            // Body forwarded unchanged with no cancellation.
            return ApiServicesAppPTBOMCreateoreditbomPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTDelBOMInput> ApiServicesAppPTBOMDeletebomDeleteAsync(System.Nullable<long> id, System.Collections.Generic.IEnumerable<long> ids, System.Nullable<bool> isDeleted, System.Nullable<long> lastChanged, string programArea, System.Nullable<bool> removeFromDb, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // Both a single id and a collection of ids are forwarded as given; this wrapper does
            // not reconcile them, and an empty or null ids collection is passed on as is.
            return ApiServicesAppPTBOMDeletebomDeleteAsync(id, ids, isDeleted, lastChanged, programArea, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBOMDto>> ApiServicesAppPTBOMGetbomGetAsync(EPTActiveState activeState, string bedNo, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<int> isDetailView, System.Nullable<int> level, System.Nullable<long> markId, System.Nullable<long> parentId, string parentName, System.Nullable<System.DateTimeOffset> planDate, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            // Twelve filters are forwarded in the same order as the token-taking overload; because
            // several share a type (long?, string), swapping two arguments would still compile but
            // send the wrong filter.
            return ApiServicesAppPTBOMGetbomGetAsync(activeState, bedNo, id, isDeleted, isDetailView, level, markId, parentId, parentName, planDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBOMAuditDto>> ApiServicesAppPTBOMGetbomauditGetAsync(System.Nullable<long> bomId)
        {
            // A null bomId is forwarded unchanged.
            return ApiServicesAppPTBOMGetbomauditGetAsync(bomId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBOInventoryItemDto>> ApiServicesAppPTBOMGetptbominventoryitemGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Nullable<long> plantId, System.Nullable<int> tenantId, System.Nullable<long> typeId, System.Nullable<long> userId)
        {
            // Six filters forwarded in order; plantId, typeId and userId share a type.
            return ApiServicesAppPTBOMGetptbominventoryitemGetAsync(activeState, isDeleted, plantId, tenantId, typeId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTGetBOMDto> ApiServicesAppPTBOMGetdefaultsGetAsync()
        {
            // Only the token is supplied.
            return ApiServicesAppPTBOMGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTCommandAPIDto>> ApiServicesAppPtcommandapiGetGetAsync(System.Nullable<long> editUserId, System.Nullable<long> id, System.Nullable<int> isDeleted, System.Nullable<int> tenantId)
        {
            // isDeleted is int? here but bool? in the other calls; the value is forwarded
            // untouched.
            return ApiServicesAppPtcommandapiGetGetAsync(editUserId, id, isDeleted, tenantId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditCommandAPIDto> ApiServicesAppPtcommandapiCreateoreditPostAsync(PTCreateOrEditCommandAPIDto body)
        {
            // Body forwarded unchanged with no cancellation.
            return ApiServicesAppPtcommandapiCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTDelCommandAPIInput> ApiServicesAppPtcommandapiDeleteDeleteAsync(System.Nullable<long> editUserId, System.Nullable<long> id, System.Nullable<bool> removeFromDb, System.Nullable<int> tenantId)
        {
            // Uses editUserId rather than userId, unlike the bed and BOM deletes; keep the
            // argument order matching the overload when editing.
            return ApiServicesAppPtcommandapiDeleteDeleteAsync(editUserId, id, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<bool> ApiServicesAppPtcommandapiSyncjdemanufacturinglaborcostsPostAsync(string commandName, System.Nullable<int> tenantId, System.Collections.Generic.IEnumerable<PTJDEManufacturingLaborCostsDto> body)
        {
            // Two query values precede the body here, unlike the body-only posts; body is an
            // IEnumerable, so if the caller passes a lazy sequence it is enumerated by the
            // overload, not here.
            return ApiServicesAppPtcommandapiSyncjdemanufacturinglaborcostsPostAsync(commandName, tenantId, body, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTGetConcreteTblMaxInput> ApiServicesAppPtcommandapiGetconcretetablemaxkeyvalueGetAsync(string batchPlant, System.Nullable<long> id, string reset, string tblName, System.Nullable<int> tenantId)
        {
            // Returns a single PTGetConcreteTblMaxInput, while the plural variant below takes
            // identical arguments and returns a collection of PTConcreteTblMaxDto; reset is passed
            // as a string, not a bool.
            return ApiServicesAppPtcommandapiGetconcretetablemaxkeyvalueGetAsync(batchPlant, id, reset, tblName, tenantId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<bool> ApiServicesAppPtcommandapiSyncconcretetabledataPostAsync(PTSyncTableInput body)
        {
            // Returns the bool from the overload as is.
            return ApiServicesAppPtcommandapiSyncconcretetabledataPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTConcreteTblMaxDto>> ApiServicesAppPtcommandapiGetconcretetablemaxkeyvaluesGetAsync(string batchPlant, System.Nullable<long> id, string reset, string tblName, System.Nullable<int> tenantId)
        {
            // Same five arguments as the single-value call above; only the return shape differs.
            return ApiServicesAppPtcommandapiGetconcretetablemaxkeyvaluesGetAsync(batchPlant, id, reset, tblName, tenantId, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTPreClosePourMgrDto>> ApiServicesAppPtcommandapiPreclosepourmgrPostAsync(PTPreClosePourMgrInput body)
        {
            // Shares PTPreClosePourMgrInput and the result type with the subassembly call below;
            // the two differ only in which overload they forward to.
            return ApiServicesAppPtcommandapiPreclosepourmgrPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTPreClosePourMgrDto>> ApiServicesAppPtcommandapiPreclosesubassemblymgrPostAsync(PTPreClosePourMgrInput body)
        {
            // Takes the same input type as the pour call above, so passing the wrong one of the
            // two methods still compiles.
            return ApiServicesAppPtcommandapiPreclosesubassemblymgrPostAsync(body, System.Threading.CancellationToken.None);
        }
#endif
    }
}
