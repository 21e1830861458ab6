using System.Runtime.CompilerServices;

namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        /// <summary>
        /// Each method in this part only forwards to the overload of the same name that takes a
        /// cancellation token, passing CancellationToken.None, so these calls cannot be cancelled
        /// and run until the request finishes or fails. Because every short form delegates, an
        /// override of the token overload also changes the result of the matching short form, while
        /// overriding only a short form leaves the token overload untouched.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTNameDto>> ApiServicesAppPtjobGetprojectsGetAsync(EPTActiveState activeState, bool? isDeleted, long? plantId)
        {
            // Arguments pass through in the same order and unchanged; null values are handed on as
            // they are, and this method adds no defaults of its own.
            return ApiServicesAppPtjobGetprojectsGetAsync(activeState, isDeleted, plantId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetJobIdNumDescrProjOutput>> ApiServicesAppPtjobGetidnumdescrprojGetAsync(EPTActiveState activeState, bool? isDeleted, long? plantId, bool? sortJobsDescJobNumber)
        {
            return ApiServicesAppPtjobGetidnumdescrprojGetAsync(activeState, isDeleted, plantId, sortJobsDescJobNumber, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditJobDto> ApiServicesAppPtjobCreateoreditPostAsync(PTCreateOrEditJobDto body)
        {
            return ApiServicesAppPtjobCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTImportJobDto> ApiServicesAppPtjobImportPostAsync(PTImportJobDto body)
        {
            return ApiServicesAppPtjobImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Nothing here checks that id is set or that the flags agree; whether a null id, or a
        /// removeFromDb value that disagrees with isDeleted, is rejected is left to the token
        /// overload and the service.
        /// </summary>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtjobDeleteDeleteAsync(long? id, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjobDeleteDeleteAsync(id, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetJobAuditDto>> ApiServicesAppPtjobGetjobauditGetAsync(string formName, long? jobId)
        {
            return ApiServicesAppPtjobGetjobauditGetAsync(formName, jobId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This takes no arguments, and the token overload alone decides how the defaults are
        /// fetched.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTJobErrorDto> ApiServicesAppPtjoberrorGetdefaultsGetAsync()
        {
            return ApiServicesAppPtjoberrorGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The jobIds sequence is handed on as given, and any enumeration happens in the token
        /// overload. A lazy sequence with side effects is therefore not run here.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTJobErrorDto>> ApiServicesAppPtjoberrorGetGetAsync(EPTActiveState activeState, System.DateTimeOffset? endDate, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.DateTimeOffset? startDate, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjoberrorGetGetAsync(activeState, endDate, id, isDeleted, jobIds, startDate, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditJobErrorDto> ApiServicesAppPtjoberrorCreateoreditPostAsync(PTCreateOrEditJobErrorDto body)
        {
            return ApiServicesAppPtjoberrorCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This has the same parameter order as the job delete. Swapping the two calls compiles
        /// without error because their signatures match, so check the method name when changing
        /// callers.
        /// </summary>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtjoberrorDeleteDeleteAsync(long? id, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjoberrorDeleteDeleteAsync(id, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetProductCodesDto>> ApiServicesAppPtjoberrorGetproductcodesGetAsync(EPTActiveState activeState, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjoberrorGetproductcodesGetAsync(activeState, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkNumbersByProductCodesDto>> ApiServicesAppPtjoberrorGetmarknumbersbyproductcodeGetAsync(EPTActiveState activeState, bool? isDeleted, string productCode, long? pTJobId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjoberrorGetmarknumbersbyproductcodeGetAsync(activeState, isDeleted, productCode, pTJobId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetControlNumbesrByMarkNumberDto>> ApiServicesAppPtjoberrorGetcontrolnumbersbymarkidGetAsync(EPTActiveState activeState, bool? isDeleted, long? markId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjoberrorGetcontrolnumbersbymarkidGetAsync(activeState, isDeleted, markId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetJobErrorAuditDto>> ApiServicesAppPtjoberrorGetjoberrorauditGetAsync(long? jobErrorId)
        {
            return ApiServicesAppPtjoberrorGetjoberrorauditGetAsync(jobErrorId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditJobProductMasterDto> ApiServicesAppPtjobproductmasterCreateoreditPostAsync(PTCreateOrEditJobProductMasterDto body)
        {
            return ApiServicesAppPtjobproductmasterCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Unlike the other deletes, this one takes both a single id and an ids sequence, and its
        /// task returns a PTDelJobProductMasterInput result rather than being a plain task.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTDelJobProductMasterInput> ApiServicesAppPtjobproductmasterDeleteDeleteAsync(EPTActiveState activeState, long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjobproductmasterDeleteDeleteAsync(activeState, id, ids, isDeleted, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif

        /// <summary>
        /// The eleven arguments keep the order of the token overload exactly. Several neighbours
        /// share a type (the long? and int? ids), so reordering them here would still compile but
        /// send the wrong values.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTJobProductMasterDto>> ApiServicesAppPtjobproductmasterGetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, string pTBedNo, long? pTCraneId, long? pTPlantId, long? pTProductMasterId, EProductMarkSelectType selType, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjobproductmasterGetGetAsync(activeState, id, isDeleted, jobIds, pTBedNo, pTCraneId, pTPlantId, pTProductMasterId, selType, tenantId, userId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <summary>
        /// Three of these arguments are strings (jobNo, productCode, wO) and three are ints or
        /// longs that sit next to each other. A swapped pair compiles cleanly, so keep the order of
        /// the token overload.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTGetJobProductMasterWOInput> ApiServicesAppPtjobproductmasterGetptjobproductmasterwoGetAsync(long? editUserId, long? id, string jobNo, int? masterPourWO, int? maxPourNo, string productCode, int? tenantId, string wO)
        {
            return ApiServicesAppPtjobproductmasterGetptjobproductmasterwoGetAsync(editUserId, id, jobNo, masterPourWO, maxPourNo, productCode, tenantId, wO, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTImportJobProductMasterDto> ApiServicesAppPtjobproductmasterImportPostAsync(PTImportJobProductMasterDto body)
        {
            return ApiServicesAppPtjobproductmasterImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// jobIds is forwarded without a null or empty check, so the token overload decides how an
        /// empty or missing list is handled.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetJobProductMasterIdCodeDescrByJobIdsDto>> ApiServicesAppPtjobproductmasterGetptjobproductmasteridcodedescrbyjobidsGetAsync(System.Collections.Generic.IEnumerable<long> jobIds)
        {
            return ApiServicesAppPtjobproductmasterGetptjobproductmasteridcodedescrbyjobidsGetAsync(jobIds, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTJobProductMasterAuditDto>> ApiServicesAppPtjobproductmasterGetptjobproductmasterauditGetAsync(long? id, long? jobProductMasterId, int? tenantId)
        {
            return ApiServicesAppPtjobproductmasterGetptjobproductmasterauditGetAsync(id, jobProductMasterId, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Like the job-error defaults call, this forwards with no arguments other than the
        /// uncancellable token.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTJobProductMasterDto> ApiServicesAppPtjobproductmasterGetdefaultsGetAsync()
        {
            return ApiServicesAppPtjobproductmasterGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetProductCodesByJobIdDto>> ApiServicesAppPtjobproductmasterGetproductcodesbyjobidGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, long? jobId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtjobproductmasterGetproductcodesbyjobidGetAsync(activeState, id, isDeleted, jobId, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif
    }
}
