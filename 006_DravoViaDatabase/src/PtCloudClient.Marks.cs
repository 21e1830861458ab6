namespace DravoVia.Database {
    using System = global::System;

    public partial class PtCloudClient
    {
        #pragma warning disable 8073
        #pragma warning disable 3016
#if PTCLOUD_UNCALLED
        /// <summary>ApiServicesAppPtmanufacturingpiecelistdetailCheckstartinspectiondetailPost</summary>
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<PTCheckStartInspectionDetailDto> ApiServicesAppPtmanufacturingpiecelistdetailCheckstartinspectiondetailPostAsync(PTCheckStartInspectionDetailDto body, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServicesApp_PTManufacturingPieceListDetailController target = new DravoVia.API.PtcAPILocal.ApiServicesApp_PTManufacturingPieceListDetailController();
            cancellationToken.ThrowIfCancellationRequested();
            var responsePTCheckStartInspectionDetailPostAsync = target.PTCheckStartInspectionDetailPostAsync(body);

            DravoVia.Database.PTCheckStartInspectionDetailDto result200_ = await responsePTCheckStartInspectionDetailPostAsync;
            return result200_;
        }

        /// <summary>ApiServicesAppPtmanufacturingpiecelistdetailUpdateptmanufacturingpiecelistdetailbatchPut</summary>
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<PTUpdateManufacturingPieceListDetailBatchInput> ApiServicesAppPtmanufacturingpiecelistdetailUpdateptmanufacturingpiecelistdetailbatchPutAsync(PTUpdateManufacturingPieceListDetailBatchInput body)
        {
            return ApiServicesAppPtmanufacturingpiecelistdetailUpdateptmanufacturingpiecelistdetailbatchPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>ApiServicesAppPtmanufacturingpiecelistdetailUpdateptmanufacturingpiecelistdetailbatchPut</summary>
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<PTUpdateManufacturingPieceListDetailBatchInput> ApiServicesAppPtmanufacturingpiecelistdetailUpdateptmanufacturingpiecelistdetailbatchPutAsync(PTUpdateManufacturingPieceListDetailBatchInput body, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServicesApp_PTManufacturingPieceListDetailController target = new DravoVia.API.PtcAPILocal.ApiServicesApp_PTManufacturingPieceListDetailController();
            var responsePTUpdateManufacturingPieceListDetailBatchInputPutAsync = target.PTUpdateManufacturingPieceListDetailBatchInputPutAsync(body);

            DravoVia.Database.PTUpdateManufacturingPieceListDetailBatchInput result200_ = await responsePTUpdateManufacturingPieceListDetailBatchInputPutAsync;
            return result200_;
        }

        /// <summary>ApiServicesAppPtmanufacturingpiecelistdetailUpdatemanufacturingpiecelistdetailbomqccheckedPut</summary>
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<PTUpdateManufacturingPieceListDetailBOMQCCheckedDto> ApiServicesAppPtmanufacturingpiecelistdetailUpdatemanufacturingpiecelistdetailbomqccheckedPutAsync(PTUpdateManufacturingPieceListDetailBOMQCCheckedDto body)
        {
            return ApiServicesAppPtmanufacturingpiecelistdetailUpdatemanufacturingpiecelistdetailbomqccheckedPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>ApiServicesAppPtmanufacturingpiecelistdetailUpdatemanufacturingpiecelistdetailbomqccheckedPut</summary>
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<PTUpdateManufacturingPieceListDetailBOMQCCheckedDto> ApiServicesAppPtmanufacturingpiecelistdetailUpdatemanufacturingpiecelistdetailbomqccheckedPutAsync(PTUpdateManufacturingPieceListDetailBOMQCCheckedDto body, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServicesApp_PTManufacturingPieceListDetailController target = new DravoVia.API.PtcAPILocal.ApiServicesApp_PTManufacturingPieceListDetailController();
            var responsePTUpdateManufacturingPieceListDetailBOMQCCheckedDtoPutAsync = target.PTUpdateManufacturingPieceListDetailBOMQCCheckedDtoPutAsync(body);

            DravoVia.Database.PTUpdateManufacturingPieceListDetailBOMQCCheckedDto result200_ = await responsePTUpdateManufacturingPieceListDetailBOMQCCheckedDtoPutAsync;
            return result200_;
        }

        /// <summary>ApiServicesAppPtmarkGetdefaultsGet</summary>
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<PTGetMarkDto> ApiServicesAppPtmarkGetdefaultsGetAsync(System.Nullable<long> jobId)
        {
            return ApiServicesAppPtmarkGetdefaultsGetAsync(jobId, System.Threading.CancellationToken.None);
        }

        /// <summary>ApiServicesAppPtmarkGetdefaultsGet</summary>
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<PTGetMarkDto> ApiServicesAppPtmarkGetdefaultsGetAsync(System.Nullable<long> jobId, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetDefaultsGetAsync = target.PTMarkGetDefaultsGetAsync(jobId);

            DravoVia.Database.PTGetMarkDto result200_ = await responsePTMarkGetDefaultsGetAsync;
            return result200_;
        }
#endif

        /// <summary>ApiServicesAppPtmarkCreateoreditmarkPost</summary>
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditMarkDto> ApiServicesAppPtmarkCreateoreditmarkPostAsync(PTCreateOrEditMarkInput body)
        {
            return ApiServicesAppPtmarkCreateoreditmarkPostAsync(body, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_LOCAL_API
        /// <summary>ApiServicesAppPtmarkCreateoreditmarkPost</summary>
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<PTCreateOrEditMarkDto> ApiServicesAppPtmarkCreateoreditmarkPostAsync(PTCreateOrEditMarkInput body, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkCreateOrEditMarkPostAsync = target.PTMarkCreateOrEditMarkPostAsync(body);

            DravoVia.Database.PTCreateOrEditMarkDto result200_ = await responsePTMarkCreateOrEditMarkPostAsync;
            return result200_;
        }
#endif

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<int> ApiServicesAppPtmarkDeletemarkDeleteAsync(PTDelMarkInput body)
        {
            return ApiServicesAppPtmarkDeletemarkDeleteAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<int> ApiServicesAppPtmarkDeletemarkDeleteAsync(PTDelMarkInput body, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkDeleteMarkAsync = target.PTMarkDeleteMarkAsync(body);

            int result200_ = await responsePTMarkDeleteMarkAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTMarkDisplayInfoDto>> ApiServicesAppPtmarkGetmarkdisplayinfoGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Nullable<int> noABOM, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppPtmarkGetmarkdisplayinfoGetAsync(activeState, isDeleted, jobIds, noABOM, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTMarkDisplayInfoDto>> ApiServicesAppPtmarkGetmarkdisplayinfoGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Nullable<int> noABOM, System.Nullable<int> tenantId, System.Nullable<long> userId, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkDisplayInfoGetAsync = target.PTMarkGetMarkDisplayInfoGetAsync(activeState, isDeleted, jobIds, noABOM, tenantId, userId);

            System.Collections.Generic.ICollection<DravoVia.Database.PTMarkDisplayInfoDto> result200_ = await responsePTMarkGetMarkDisplayInfoGetAsync;
            return result200_;
        }
#endif

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbymarkidsPostAsync(PTGetMarkByMarkIdsInput body)
        {
            return ApiServicesAppPtmarkGetmarkbymarkidsPostAsync(body, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_LOCAL_API
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbymarkidsPostAsync(PTGetMarkByMarkIdsInput body, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkByMarkIdsPostAsync = target.PTMarkGetMarkByMarkIdsPostAsync(body);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkDto> result200_ = await responsePTMarkGetMarkByMarkIdsPostAsync;
            return result200_;
        }
#endif

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbyproductmasteridsGetAsync(System.Collections.Generic.IEnumerable<long> addMarkIds, ECompositeSelType compositeSelType, EPTIsDeleted isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Nullable<bool> noABOM, System.Collections.Generic.IEnumerable<long> productMasterIds)
        {
            return ApiServicesAppPtmarkGetmarkbyproductmasteridsGetAsync(addMarkIds, compositeSelType, isDeleted, jobIds, noABOM, productMasterIds, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbyproductmasteridsGetAsync(System.Collections.Generic.IEnumerable<long> addMarkIds, ECompositeSelType compositeSelType, EPTIsDeleted isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Nullable<bool> noABOM, System.Collections.Generic.IEnumerable<long> productMasterIds, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkByProductMasterIdsGetAsync = target.PTMarkGetMarkByProductMasterIdsGetAsync(addMarkIds, compositeSelType, isDeleted, jobIds, noABOM, productMasterIds);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkDto> result200_ = await responsePTMarkGetMarkByProductMasterIdsGetAsync;
            return result200_;
        }
#endif

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbyjobidsGetAsync(System.Collections.Generic.IEnumerable<long> addMarkIds, ECompositeSelType compositeSelType, EPTIsDeleted isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Nullable<bool> noABOM)
        {
            return ApiServicesAppPtmarkGetmarkbyjobidsGetAsync(addMarkIds, compositeSelType, isDeleted, jobIds, noABOM, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_LOCAL_API
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbyjobidsGetAsync(System.Collections.Generic.IEnumerable<long> addMarkIds, ECompositeSelType compositeSelType, EPTIsDeleted isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Nullable<bool> noABOM, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkByJobIdsGetAsync = target.PTMarkGetMarkByJobIdsGetAsync(addMarkIds, compositeSelType, isDeleted, jobIds, noABOM);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkDto> result200_ = await responsePTMarkGetMarkByJobIdsGetAsync;
            return result200_;
        }
#endif

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbyjobproductidsGetAsync(System.Collections.Generic.IEnumerable<long> addMarkIds, ECompositeSelType compositeSelType, EPTIsDeleted isDeleted, System.Collections.Generic.IEnumerable<long> jobProductIds, System.Nullable<bool> noABOM)
        {
            return ApiServicesAppPtmarkGetmarkbyjobproductidsGetAsync(addMarkIds, compositeSelType, isDeleted, jobProductIds, noABOM, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbyjobproductidsGetAsync(System.Collections.Generic.IEnumerable<long> addMarkIds, ECompositeSelType compositeSelType, EPTIsDeleted isDeleted, System.Collections.Generic.IEnumerable<long> jobProductIds, System.Nullable<bool> noABOM, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkByJobProductIdsGetAsync = target.PTMarkGetMarkByJobProductIdsGetAsync(addMarkIds, compositeSelType, isDeleted, jobProductIds, noABOM);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkDto> result200_ = await responsePTMarkGetMarkByJobProductIdsGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkunplannedonlyGetAsync(System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> jobProductIds, System.Nullable<bool> overridePlannedReqdPcs)
        {
            return ApiServicesAppPtmarkGetmarkunplannedonlyGetAsync(jobIds, jobProductIds, overridePlannedReqdPcs, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkunplannedonlyGetAsync(System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> jobProductIds, System.Nullable<bool> overridePlannedReqdPcs, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkUnplannedOnlyGetAsync = target.PTMarkGetMarkUnplannedOnlyGetAsync(jobIds, jobProductIds, overridePlannedReqdPcs);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkDto> result200_ = await responsePTMarkGetMarkUnplannedOnlyGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkByWildcardDto>> ApiServicesAppPtmarkGetptmarkbywildcardGetAsync(string controlNo)
        {
            return ApiServicesAppPtmarkGetptmarkbywildcardGetAsync(controlNo, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkByWildcardDto>> ApiServicesAppPtmarkGetptmarkbywildcardGetAsync(string controlNo, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetPTMarkByWildcardGetAsync = target.PTMarkGetPTMarkByWildcardGetAsync(controlNo);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkByWildcardDto> result200_ = await responsePTMarkGetPTMarkByWildcardGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkPTDocumentsDto>> ApiServicesAppPtmarkGetmarkptdocumentsGetAsync(System.Nullable<long> markId)
        {
            return ApiServicesAppPtmarkGetmarkptdocumentsGetAsync(markId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkPTDocumentsDto>> ApiServicesAppPtmarkGetmarkptdocumentsGetAsync(System.Nullable<long> markId, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetPTMarkDocumentsGetAsync = target.PTMarkGetPTMarkDocumentsGetAsync(markId);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkPTDocumentsDto> result200_ = await responsePTMarkGetPTMarkDocumentsGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetptmarkshippedonlyGetAsync(System.Nullable<long> id, EPTIsDeleted isDeleted, System.Nullable<long> jobId, System.Nullable<long> jobProductId, System.Nullable<long> plantId)
        {
            return ApiServicesAppPtmarkGetptmarkshippedonlyGetAsync(id, isDeleted, jobId, jobProductId, plantId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetptmarkshippedonlyGetAsync(System.Nullable<long> id, EPTIsDeleted isDeleted, System.Nullable<long> jobId, System.Nullable<long> jobProductId, System.Nullable<long> plantId, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetPTMarkShippedOnlyGetAsync = target.PTMarkGetPTMarkShippedOnlyGetAsync(id, isDeleted, jobId, jobProductId, plantId);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkDto> result200_ = await responsePTMarkGetPTMarkShippedOnlyGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkErctReqdPcsDto>> ApiServicesAppPtmarkGetmarkerctreqdpcsGetAsync(System.Nullable<long> jobId)
        {
            return ApiServicesAppPtmarkGetmarkerctreqdpcsGetAsync(jobId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkErctReqdPcsDto>> ApiServicesAppPtmarkGetmarkerctreqdpcsGetAsync(System.Nullable<long> jobId, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkErctReqdPcsGetAsync = target.PTMarkGetMarkErctReqdPcsGetAsync(jobId);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkErctReqdPcsDto> result200_ = await responsePTMarkGetMarkErctReqdPcsGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetptmarkmadeproductsonlyGetAsync(System.Nullable<long> id, EPTIsDeleted isDeleted, System.Nullable<long> jobId, System.Nullable<long> jobProductId)
        {
            return ApiServicesAppPtmarkGetptmarkmadeproductsonlyGetAsync(id, isDeleted, jobId, jobProductId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetptmarkmadeproductsonlyGetAsync(System.Nullable<long> id, EPTIsDeleted isDeleted, System.Nullable<long> jobId, System.Nullable<long> jobProductId, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkMadeProductsOnlyGetAsync = target.PTMarkGetMarkMadeProductsOnlyGetAsync(id, isDeleted, jobId, jobProductId);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkDto> result200_ = await responsePTMarkGetMarkMadeProductsOnlyGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkplantonlyGetAsync(System.Nullable<long> id, EPTIsDeleted isDeleted, System.Nullable<long> jobId, System.Nullable<long> jobProductId, System.Nullable<long> plantId)
        {
            return ApiServicesAppPtmarkGetmarkplantonlyGetAsync(id, isDeleted, jobId, jobProductId, plantId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkplantonlyGetAsync(System.Nullable<long> id, EPTIsDeleted isDeleted, System.Nullable<long> jobId, System.Nullable<long> jobProductId, System.Nullable<long> plantId, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkPlantOnlyGetAsync = target.PTMarkGetMarkPlantOnlyGetAsync(id, isDeleted, jobId, jobProductId, plantId);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkDto> result200_ = await responsePTMarkGetMarkPlantOnlyGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<PTValidateStrandInput> ApiServicesAppPtmarkValidatestrandPostAsync(PTValidateStrandInput body)
        {
            return ApiServicesAppPtmarkValidatestrandPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<PTValidateStrandInput> ApiServicesAppPtmarkValidatestrandPostAsync(PTValidateStrandInput body, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkValidateStrandInputPostAsync = target.PTMarkValidateStrandInputPostAsync(body);

            DravoVia.Database.PTValidateStrandInput result200_ = await responsePTMarkValidateStrandInputPostAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<PTValidateCustomInput> ApiServicesAppPtmarkValidatecustomPostAsync(PTValidateCustomInput body)
        {
            return ApiServicesAppPtmarkValidatecustomPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<PTValidateCustomInput> ApiServicesAppPtmarkValidatecustomPostAsync(PTValidateCustomInput body, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkValidateCustomInputPostAsync = target.PTMarkValidateCustomInputPostAsync(body);

            DravoVia.Database.PTValidateCustomInput result200_ = await responsePTMarkValidateCustomInputPostAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkAuditDto>> ApiServicesAppPtmarkGetmarkauditGetAsync(System.Nullable<long> markId)
        {
            return ApiServicesAppPtmarkGetmarkauditGetAsync(markId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkAuditDto>> ApiServicesAppPtmarkGetmarkauditGetAsync(System.Nullable<long> markId, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetPTMarkAuditGetByMarkIdGetAsync = target.PTMarkGetPTMarkAuditGetByMarkIdGetAsync(markId);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkAuditDto> result200_ = await responsePTMarkGetPTMarkAuditGetByMarkIdGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarksColorLegendDto>> ApiServicesAppPtmarkGetmarkscolorlegendGetAsync(System.Nullable<long> jobId, string jobsFormName, string marksFormName)
        {
            return ApiServicesAppPtmarkGetmarkscolorlegendGetAsync(jobId, jobsFormName, marksFormName, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarksColorLegendDto>> ApiServicesAppPtmarkGetmarkscolorlegendGetAsync(System.Nullable<long> jobId, string jobsFormName, string marksFormName, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarksColorLegendGetAsync = target.PTMarkGetMarksColorLegendGetAsync(jobId, jobsFormName, marksFormName);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarksColorLegendDto> result200_ = await responsePTMarkGetMarksColorLegendGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDocumentPathByPieceIdDto>> ApiServicesAppPtmarkGetmarkdocumentpathbypieceidGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Nullable<long> manufacturingPieceId, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppPtmarkGetmarkdocumentpathbypieceidGetAsync(activeState, isDeleted, manufacturingPieceId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDocumentPathByPieceIdDto>> ApiServicesAppPtmarkGetmarkdocumentpathbypieceidGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Nullable<long> manufacturingPieceId, System.Nullable<int> tenantId, System.Nullable<long> userId, System.Threading.CancellationToken cancellationToken)
        {
            DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController target = new DravoVia.API.PtcAPILocal.ApiServices_App_PTMarkController();
            var responsePTMarkGetMarkDocumentPathByPieceIdGetAsync = target.PTMarkGetMarkDocumentPathByPieceIdGetAsync(activeState, isDeleted, manufacturingPieceId, tenantId, userId);

            System.Collections.Generic.ICollection<DravoVia.Database.PTGetMarkDocumentPathByPieceIdDto> result200_ = await responsePTMarkGetMarkDocumentPathByPieceIdGetAsync;
            return result200_;
        }

        /// <returns>Success</returns>
        /// <exception cref="Exception">Server Error</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTECRERRJobsDto>> ApiServicesAppPtmigrationGetecrerrmigratejobsGetAsync(System.Nullable<bool> autoRevision, System.Nullable<long> jobId, System.Nullable<long> pTDocumentObjectAdministrationId, System.Nullable<int> tenantId)
        {
            return ApiServicesAppPtmigrationGetecrerrmigratejobsGetAsync(autoRevision, jobId, pTDocumentObjectAdministrationId, tenantId, System.Threading.CancellationToken.None);
        }
#endif
        #pragma warning restore 108
        #pragma warning restore 114
        #pragma warning restore 472
        #pragma warning restore 1573
        #pragma warning restore 1591
        #pragma warning restore 8073
        #pragma warning restore 3016
    }
}
