namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTPourAllFormPalletSummeryDto>> ApiServicesAppPtpourGetptpourallformpalletsummeryGetAsync(EPTActiveState activeState, bool? isDeleted, System.Collections.Generic.IEnumerable<long> plantIds, System.DateTimeOffset? productionDate, bool? rebarOnly, int? tenantId, long? userId)
        {
            return ApiServicesAppPtpourGetptpourallformpalletsummeryGetAsync(activeState, isDeleted, plantIds, productionDate, rebarOnly, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPourBOMAllBarAndDetForWidgetDto>> ApiServicesAppPtpourGetpourbomallbaranddetforwidgetGetAsync(EPTActiveState activeState, bool? isDeleted, System.Collections.Generic.IEnumerable<long> plantIds, System.DateTimeOffset? productionDate, int? tenantId, long? userId)
        {
            return ApiServicesAppPtpourGetpourbomallbaranddetforwidgetGetAsync(activeState, isDeleted, plantIds, productionDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPourBOMDetailAuditDto>> ApiServicesAppPtpourGetpourbomdetailauditGetAsync(EPTActiveState activeState, string component, bool? isDeleted, long? pourBomDetailId, long? pourId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtpourGetpourbomdetailauditGetAsync(activeState, component, isDeleted, pourBomDetailId, pourId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBedBudgetDetailsForWidgetDto>> ApiServicesAppPtpourGetbedbudgetdetailsforwidgetGetAsync(System.DateTimeOffset? planDate, long? plantId, bool? rebarOnly, int? tenantId, long? userId)
        {
            return ApiServicesAppPtpourGetbedbudgetdetailsforwidgetGetAsync(planDate, plantId, rebarOnly, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPourAuditDto>> ApiServicesAppPtpourGetpourauditGetAsync(bool? isDeleted, long? pourId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtpourGetpourauditGetAsync(isDeleted, pourId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTChangePourProdCodeInput>> ApiServicesAppPtpourChangepourproductcodesPostAsync(System.Collections.Generic.IEnumerable<PTChangePourProdCodeInput> body)
        {
            return ApiServicesAppPtpourChangepourproductcodesPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditProductMasterDto> ApiServicesAppPtproductmasterCreateoreditproductmasterPostAsync(PTCreateOrEditProductMasterDto body)
        {
            return ApiServicesAppPtproductmasterCreateoreditproductmasterPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTDelProductMasterInput> ApiServicesAppPtproductmasterDeleteproductmasterDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtproductmasterDeleteproductmasterDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetProductMasterDto>> ApiServicesAppPtproductmasterGetproductmasterGetAsync(EPTActiveState activeState, System.Collections.Generic.IEnumerable<long> entityTypeIds, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> plantIds, int? tenantId, long? userId)
        {
            return ApiServicesAppPtproductmasterGetproductmasterGetAsync(activeState, entityTypeIds, id, isDeleted, jobIds, plantIds, tenantId, userId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTIdNameDescriptionDto>> ApiServicesAppPtproductmasterGetproductmasterdistinctbyjobidsGetAsync(System.Collections.Generic.IEnumerable<long> jobIds)
        {
            return ApiServicesAppPtproductmasterGetproductmasterdistinctbyjobidsGetAsync(jobIds, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTImportProductMasterDto> ApiServicesAppPtproductmasterImportPostAsync(PTImportProductMasterDto body)
        {
            return ApiServicesAppPtproductmasterImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTGetProductMasterDto> ApiServicesAppPtproductmasterGetdefaultsGetAsync()
        {
            return ApiServicesAppPtproductmasterGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetProductMasterAuditDto>> ApiServicesAppPtproductmasterGetproductmasterauditGetAsync(long? productMasterId)
        {
            return ApiServicesAppPtproductmasterGetproductmasterauditGetAsync(productMasterId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditQCCheckTemplateDto> ApiServicesAppPtqcchecktemplateCreateoreditqcchecktemplatePostAsync(PTCreateOrEditQCCheckTemplateDto body)
        {
            return ApiServicesAppPtqcchecktemplateCreateoreditqcchecktemplatePostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTDelQCCheckTemplateInput> ApiServicesAppPtqcchecktemplateDeleteqcchecktemplateDeleteAsync(long? id, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtqcchecktemplateDeleteqcchecktemplateDeleteAsync(id, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTQCCheckTemplateDto>> ApiServicesAppPtqcchecktemplateGetqcchecktemplateGetAsync(long? id, int? isDeleted, long? jobId, long? jobProductId, long? masterProductId, EQCCheckTemplateSelectType selType, int? tenantId)
        {
            return ApiServicesAppPtqcchecktemplateGetqcchecktemplateGetAsync(id, isDeleted, jobId, jobProductId, masterProductId, selType, tenantId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTImportQCCheckTemplateDto> ApiServicesAppPtqcchecktemplateImportPostAsync(PTImportQCCheckTemplateDto body)
        {
            return ApiServicesAppPtqcchecktemplateImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditEngineeringConfirmationDto> ApiServicesAppPtrepairsCreateoreditengineeringconfirmationPostAsync(PTCreateOrEditEngineeringConfirmationDto body)
        {
            return ApiServicesAppPtrepairsCreateoreditengineeringconfirmationPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditEngineeringConfirmationIssueDto> ApiServicesAppPtrepairsCreateoreditengineeringconfirmationissuePostAsync(PTCreateOrEditEngineeringConfirmationIssueDto body)
        {
            return ApiServicesAppPtrepairsCreateoreditengineeringconfirmationissuePostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTDelEngineeringConfirmationInput> ApiServicesAppPtrepairsDeleteengineeringconfirmationDeleteAsync(long? editUserId, long? id, bool? removeFromDb, int? tenantId)
        {
            return ApiServicesAppPtrepairsDeleteengineeringconfirmationDeleteAsync(editUserId, id, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTDelEngineeringRepairInput> ApiServicesAppPtrepairsDeleteengineeringrepairDeleteAsync(long? editUserId, long? id, bool? removeFromDb, int? tenantId)
        {
            return ApiServicesAppPtrepairsDeleteengineeringrepairDeleteAsync(editUserId, id, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTDelEngineeringConfirmationIssueInput> ApiServicesAppPtrepairsDeleteengineeringconfirmationissueDeleteAsync(long? editUserId, long? id, bool? removeFromDb, int? tenantId)
        {
            return ApiServicesAppPtrepairsDeleteengineeringconfirmationissueDeleteAsync(editUserId, id, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }
#endif
    }
}
