#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 468
#pragma warning disable 1998

using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        /// <summary>
        /// Deletes an engineering repair issue. The response is typed as the delete input,
        /// PTDelEngineeringRepairIssueInput, not as the removed issue. removeFromDb is nullable and
        /// is passed on unchanged.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTDelEngineeringRepairIssueInput> ApiServicesAppPtrepairsDeleteengineeringrepairissueDeleteAsync(long? editUserId, long? id, bool? removeFromDb, int? tenantId)
        {
            // Passes CancellationToken.None, so a call through this overload cannot be cancelled.
            // Callers that need to cancel must use the overload that takes a token. The same holds
            // for every convenience overload in this class.
            return ApiServicesAppPtrepairsDeleteengineeringrepairissueDeleteAsync(editUserId, id, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }
#endif

        /// <summary>
        /// Every filter is nullable. Arguments are forwarded positionally to the token overload, so
        /// any reordering must be made in both signatures together.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTEngineeringConfirmationDto>> ApiServicesAppPtrepairsGetengineeringconfirmationGetAsync(long? engineerId, long? id, long? inspectorId, int? isDeleted, long? jobId, int? tenantId, long? typeId)
        {
            return ApiServicesAppPtrepairsGetengineeringconfirmationGetAsync(engineerId, id, inspectorId, isDeleted, jobId, tenantId, typeId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <summary>
        /// Twelve filters of mostly the same long? type are forwarded by position. Swapping two of
        /// them still compiles but sends the wrong filter.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTEngineeringRepairDto>> ApiServicesAppPtrepairsGetengineeringrepairGetAsync(long? engineerConfirmationId, long? engineerId, long? finalInspectorId, long? id, int? isDeleted, long? jobId, long? manufacturingPieceId, long? repairedById, long? repairStatusId, long? repairTypeId, long? reportedById, int? tenantId)
        {
            return ApiServicesAppPtrepairsGetengineeringrepairGetAsync(engineerConfirmationId, engineerId, finalInspectorId, id, isDeleted, jobId, manufacturingPieceId, repairedById, repairStatusId, repairTypeId, reportedById, tenantId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTEngineeringRepairIssueDto>> ApiServicesAppPtrepairsGetengineeringrepairissueGetAsync(long? engineeringRepairId, long? id, int? isDeleted, long? jobId, int? tenantId)
        {
            return ApiServicesAppPtrepairsGetengineeringrepairissueGetAsync(engineeringRepairId, id, isDeleted, jobId, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Asks the service for the next free engineering confirmation name. The values passed
        /// describe the confirmation that the name is for.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTNextEngineeringConfirmationInput> ApiServicesAppPtrepairsGetnextengineeringconfirmationnameGetAsync(long? confirmationStatusId, long? jobId, string name, int? tenantId, long? typeId)
        {
            return ApiServicesAppPtrepairsGetnextengineeringconfirmationnameGetAsync(confirmationStatusId, jobId, name, tenantId, typeId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTEngineeringConfirmationIssueDto>> ApiServicesAppPtrepairsGetengineeringconfirmationissueGetAsync(long? engineeringConfirmationId, long? id, int? isDeleted, long? jobId, int? tenantId)
        {
            return ApiServicesAppPtrepairsGetengineeringconfirmationissueGetAsync(engineeringConfirmationId, id, isDeleted, jobId, tenantId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTNextEngineeringConfirmationIssueInput> ApiServicesAppPtrepairsGetnextengineeringconfirmationissuenameGetAsync(long? engineeringConfirmationId, string issueTypeDescription, long? issueTypeId, string issueTypeName, string name, int? tenantId)
        {
            return ApiServicesAppPtrepairsGetnextengineeringconfirmationissuenameGetAsync(engineeringConfirmationId, issueTypeDescription, issueTypeId, issueTypeName, name, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// shipByDate is a DateTimeOffset, so its offset is carried along with the date and time.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTNextEngineeringRepairInput> ApiServicesAppPtrepairsGetnextengineeringrepairnumberGetAsync(string eCName, long? jobId, long? manufacturingPieceId, long? repairedById, string repairNumber, long? repairStatusId, long? repairTypeId, System.DateTimeOffset? shipByDate, int? tenantId)
        {
            return ApiServicesAppPtrepairsGetnextengineeringrepairnumberGetAsync(eCName, jobId, manufacturingPieceId, repairedById, repairNumber, repairStatusId, repairTypeId, shipByDate, tenantId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTNextEngineeringRepairIssueInput> ApiServicesAppPtrepairsGetnextengineeringrepairissuenameGetAsync(long? engineeringRepairId, string issueTypeDescription, long? issueTypeId, string issueTypeName, string name, int? tenantId)
        {
            return ApiServicesAppPtrepairsGetnextengineeringrepairissuenameGetAsync(engineeringRepairId, issueTypeDescription, issueTypeId, issueTypeName, name, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The same POST both creates and edits. The DTO sent is also the type returned.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditEngineeringRepairDto> ApiServicesAppPtrepairsCreateoreditengineeringrepairPostAsync(PTCreateOrEditEngineeringRepairDto body)
        {
            return ApiServicesAppPtrepairsCreateoreditengineeringrepairPostAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditEngineeringRepairIssueDto> ApiServicesAppPtrepairsCreateoreditengineeringrepairissuePostAsync(PTCreateOrEditEngineeringRepairIssueDto body)
        {
            return ApiServicesAppPtrepairsCreateoreditengineeringrepairissuePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Both update calls return the same input type they send, not a repair DTO.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTUpdateEngineeringRepairStatusInput> ApiServicesAppPtrepairsUpdateengineeringrepairstatusPutAsync(PTUpdateEngineeringRepairStatusInput body)
        {
            return ApiServicesAppPtrepairsUpdateengineeringrepairstatusPutAsync(body, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTUpdateEngineeringRepairResponsibilityInput> ApiServicesAppPtrepairsUpdateengineeringrepairresponsibilityPutAsync(PTUpdateEngineeringRepairResponsibilityInput body)
        {
            return ApiServicesAppPtrepairsUpdateengineeringrepairresponsibilityPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// tenantId is just one optional filter among the others, so scoping a call to a tenant
        /// depends on the caller passing it.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetReportForViewDto>> ApiServicesAppPtreportGetGetAsync(long? id, int? isDeleted, string name, int? roleId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtreportGetGetAsync(id, isDeleted, name, roleId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetReportRoleForViewDto>> ApiServicesAppPtreportGetreportrolesGetAsync(long? id, int? isDeleted, long? reportId, int? roleId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtreportGetreportrolesGetAsync(id, isDeleted, reportId, roleId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Unlike every other filter here, roleType is a non-nullable enum. A value is therefore
        /// always passed, even when the caller means no filter.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetRoleForViewDto>> ApiServicesAppPtreportGetrolesGetAsync(int? id, int? isDeleted, EPTRoleType roleType, int? tenantId, long? userId)
        {
            return ApiServicesAppPtreportGetrolesGetAsync(id, isDeleted, roleType, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Same shape as the roles lookup above, including the always-present roleType. Only the
        /// target endpoint differs, so keep the argument order in step with it.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetRoleForViewDto>> ApiServicesAppPtreportGetuserrolesGetAsync(int? id, int? isDeleted, EPTRoleType roleType, int? tenantId, long? userId)
        {
            return ApiServicesAppPtreportGetuserrolesGetAsync(id, isDeleted, roleType, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Creates or edits a report through one POST, returning the same DTO type that is sent.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditReportDto> ApiServicesAppPtreportCreateoreditPostAsync(PTCreateOrEditReportDto body)
        {
            return ApiServicesAppPtreportCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Takes a whole collection of report-role entries but returns a single
        /// PTCreateOrDeleteReportRoleDto. Callers should not expect one result per entry in the
        /// body.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateOrDeleteReportRoleDto> ApiServicesAppPtreportCreateordeletereportrolesPostAsync(System.Collections.Generic.IEnumerable<PTCreateOrDeleteReportRoleDto> body)
        {
            return ApiServicesAppPtreportCreateordeletereportrolesPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Same delete shape as the repair-issue delete: editUserId, id, removeFromDb and tenantId
        /// are forwarded as given, and the result is the input type PTDelReportInput.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTDelReportInput> ApiServicesAppPtreportDeleteDeleteAsync(long? editUserId, long? id, bool? removeFromDb, int? tenantId)
        {
            return ApiServicesAppPtreportDeleteDeleteAsync(editUserId, id, removeFromDb, tenantId, System.Threading.CancellationToken.None);
        }
#endif
    }
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  162
#pragma warning restore  219
#pragma warning restore  414
#pragma warning restore  468
#pragma warning restore 1998
