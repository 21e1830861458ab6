using System.Collections.Generic;
using System.Threading.Tasks;

namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        public virtual System.Threading.Tasks.Task<global::DravoVia.Database.PTTestingDto> ApiServicesAppPttestingGetrolebynameGetAsync(long? jobId, string jobNumber, long? jobProductId, long? plantId, string plantName, long? productId, int? roleId, string roleName, long? staticDataTypeId, string staticDataTypeName, string staticDataTypeValue, long? staticDataValueId, int? tenantId, string tenantName, long? userId, string userName)
        {
            return ApiServicesAppPttestingGetrolebynameGetAsync(jobId, jobNumber, jobProductId, plantId, plantName, productId, roleId, roleName, staticDataTypeId, staticDataTypeName, staticDataTypeValue, staticDataValueId, tenantId, tenantName, userId, userName, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<global::DravoVia.Database.PTTestingDto> ApiServicesAppPttestingGetjobbynumberGetAsync(long? jobId, string jobNumber, long? jobProductId, long? plantId, string plantName, long? productId, int? roleId, string roleName, long? staticDataTypeId, string staticDataTypeName, string staticDataTypeValue, long? staticDataValueId, int? tenantId, string tenantName, long? userId, string userName)
        {
            return ApiServicesAppPttestingGetjobbynumberGetAsync(jobId, jobNumber, jobProductId, plantId, plantName, productId, roleId, roleName, staticDataTypeId, staticDataTypeName, staticDataTypeValue, staticDataValueId, tenantId, tenantName, userId, userName, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<global::DravoVia.Database.PTTestingDto> ApiServicesAppPttestingGetstaticdatavaluebytypeandnameGetAsync(long? jobId, string jobNumber, long? jobProductId, long? plantId, string plantName, long? productId, int? roleId, string roleName, long? staticDataTypeId, string staticDataTypeName, string staticDataTypeValue, long? staticDataValueId, int? tenantId, string tenantName, long? userId, string userName)
        {
            return ApiServicesAppPttestingGetstaticdatavaluebytypeandnameGetAsync(jobId, jobNumber, jobProductId, plantId, plantName, productId, roleId, roleName, staticDataTypeId, staticDataTypeName, staticDataTypeValue, staticDataValueId, tenantId, tenantName, userId, userName, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<global::DravoVia.Database.PTTestingDto> ApiServicesAppPttestingGetplantbynameGetAsync(long? jobId, string jobNumber, long? jobProductId, long? plantId, string plantName, long? productId, int? roleId, string roleName, long? staticDataTypeId, string staticDataTypeName, string staticDataTypeValue, long? staticDataValueId, int? tenantId, string tenantName, long? userId, string userName)
        {
            return ApiServicesAppPttestingGetplantbynameGetAsync(jobId, jobNumber, jobProductId, plantId, plantName, productId, roleId, roleName, staticDataTypeId, staticDataTypeName, staticDataTypeValue, staticDataValueId, tenantId, tenantName, userId, userName, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTGetManufacturingPieceListDto>> ApiServicesAppPttestingGetmanufacturingpiecelistfromdateGetAsync(global::DravoVia.Database.EPTActiveState activeState, string bedNo, string control, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> markIds, System.DateTimeOffset? planDate, System.Collections.Generic.IEnumerable<long> plantIds, System.Collections.Generic.IEnumerable<long> pourIds, System.Collections.Generic.IEnumerable<long> productIds, global::DravoVia.Database.EMPLSelectType selectType, int? tenantId, long? userId)
        {
            return ApiServicesAppPttestingGetmanufacturingpiecelistfromdateGetAsync(activeState, bedNo, control, id, isDeleted, jobIds, markIds, planDate, plantIds, pourIds, productIds, selectType, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTGetPourForViewDto>> ApiServicesAppPttestingGetpourfromdateGetAsync(System.Collections.Generic.IEnumerable<long> bedIds, System.Collections.Generic.IEnumerable<long> bedLocationIds, string bedNo, System.DateTimeOffset? fromDate, int? getAllPlanned, int? getCutPours, long? id, System.Collections.Generic.IEnumerable<long> ids, int? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> jobProductIds, long? markId, System.DateTimeOffset? planDate, System.Collections.Generic.IEnumerable<long> plantIds, int? pourNo, System.Collections.Generic.IEnumerable<long> productCodeIds, System.Collections.Generic.IEnumerable<long> productTypeIds, int? tenantId, System.DateTimeOffset? toDate)
        {
            return ApiServicesAppPttestingGetpourfromdateGetAsync(bedIds, bedLocationIds, bedNo, fromDate, getAllPlanned, getCutPours, id, ids, isDeleted, jobIds, jobProductIds, markId, planDate, plantIds, pourNo, productCodeIds, productTypeIds, tenantId, toDate, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<global::DravoVia.Database.PTTestingDto> ApiServicesAppPttestingGetdefaulttestjobGetAsync(long? jobId, string jobNumber, long? jobProductId, long? plantId, string plantName, long? productId, int? roleId, string roleName, long? staticDataTypeId, string staticDataTypeName, string staticDataTypeValue, long? staticDataValueId, int? tenantId, string tenantName, long? userId, string userName)
        {
            return ApiServicesAppPttestingGetdefaulttestjobGetAsync(jobId, jobNumber, jobProductId, plantId, plantName, productId, roleId, roleName, staticDataTypeId, staticDataTypeName, staticDataTypeValue, staticDataValueId, tenantId, tenantName, userId, userName, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<global::DravoVia.Database.PTTestingDto> ApiServicesAppPttestingGetdefaulttestddjobGetAsync(long? jobId, string jobNumber, long? jobProductId, long? plantId, string plantName, long? productId, int? roleId, string roleName, long? staticDataTypeId, string staticDataTypeName, string staticDataTypeValue, long? staticDataValueId, int? tenantId, string tenantName, long? userId, string userName)
        {
            return ApiServicesAppPttestingGetdefaulttestddjobGetAsync(jobId, jobNumber, jobProductId, plantId, plantName, productId, roleId, roleName, staticDataTypeId, staticDataTypeName, staticDataTypeValue, staticDataValueId, tenantId, tenantName, userId, userName, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<global::DravoVia.Database.PTGetPourForViewDto> ApiServicesAppPttestingGetpourwithnoconcretetestGetAsync(long? tenantId)
        {
            return ApiServicesAppPttestingGetpourwithnoconcretetestGetAsync(tenantId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTBSBATCHDto>> ApiServicesAppPttestingGettestptbsbatchGetAsync()
        {
            return ApiServicesAppPttestingGettestptbsbatchGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTBSMATERIALTYPEDto>> ApiServicesAppPttestingGettestptbsmaterialtypeGetAsync()
        {
            return ApiServicesAppPttestingGettestptbsmaterialtypeGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTBSUNITDto>> ApiServicesAppPttestingGettestptbsunitGetAsync()
        {
            return ApiServicesAppPttestingGettestptbsunitGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTBSMATERIALDto>> ApiServicesAppPttestingGettestptbsmaterialGetAsync()
        {
            return ApiServicesAppPttestingGettestptbsmaterialGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTBSPRODUCTDto>> ApiServicesAppPttestingGettestptbsproductGetAsync()
        {
            return ApiServicesAppPttestingGettestptbsproductGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTBSPRODUCTIONDto>> ApiServicesAppPttestingGettestptbsproductionGetAsync()
        {
            return ApiServicesAppPttestingGettestptbsproductionGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTBSTICKETDto>> ApiServicesAppPttestingGettestptbsticketGetAsync()
        {
            return ApiServicesAppPttestingGettestptbsticketGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTBSWEIGHLISTDto>> ApiServicesAppPttestingGettestptbsweighlistGetAsync()
        {
            return ApiServicesAppPttestingGettestptbsweighlistGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTBSWEIGHLISTDETAILDto>> ApiServicesAppPttestingGettestptbsweighlistdetailGetAsync()
        {
            return ApiServicesAppPttestingGettestptbsweighlistdetailGetAsync(System.Threading.CancellationToken.None);
        }
    }
}
