/*
 * Provides shorter overloads for the client's milestone sheet, milestone template, template
 * definition and time card calls. Each method takes the same arguments as the overload that also
 * takes a CancellationToken, minus the token. It passes those arguments along unchanged with
 * CancellationToken.None and returns that overload's task directly. Because the task is returned
 * without await, the result and any exception come straight from the token-taking overload. These
 * wrappers keep no state and add no validation or call order of their own. Every method here is
 * virtual, so a subclass or test double can replace a wrapper on its own.
 */
namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {
        /// <summary>
        /// Passing CancellationToken.None means a caller of this overload cannot cancel the request
        /// or bound it with a timeout. Callers who need that should call the two-argument overload
        /// directly.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditMilestoneSheetDto> ApiServicesAppPtmilestonesheetCreateoreditPostAsync(PTCreateOrEditMilestoneSheetDto body)
        {
            return ApiServicesAppPtmilestonesheetCreateoreditPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The body goes through as given, and the returned task's result type is the same DTO type
        /// as the request.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateMilestoneSheetDto> ApiServicesAppPtmilestonesheetCreatecopymilestonesheetPostAsync(PTCreateMilestoneSheetDto body)
        {
            return ApiServicesAppPtmilestonesheetCreatecopymilestonesheetPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateMasterMilestoneSheetDto> ApiServicesAppPtmilestonesheetCreateeditmastermilestonesheetPostAsync(PTCreateMasterMilestoneSheetDto body)
        {
            return ApiServicesAppPtmilestonesheetCreateeditmastermilestonesheetPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This wrapper does not decide between locking and unlocking; it only forwards the body it
        /// receives.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTLockArchiveMilestoneSheetDto> ApiServicesAppPtmilestonesheetLockunlockmilestonesheetPostAsync(PTLockArchiveMilestoneSheetDto body)
        {
            return ApiServicesAppPtmilestonesheetLockunlockmilestonesheetPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Takes the same DTO type as the lock/unlock call above, and likewise leaves the choice
        /// between archive and unarchive to the body.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTLockArchiveMilestoneSheetDto> ApiServicesAppPtmilestonesheetArchiveunarchivemilestonesheetPostAsync(PTLockArchiveMilestoneSheetDto body)
        {
            return ApiServicesAppPtmilestonesheetArchiveunarchivemilestonesheetPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Arguments are passed by position, so their order must match the token-taking overload.
        /// id and lastChanged are both long? and would still compile if swapped, silently sending
        /// each value as the other. Null arguments are forwarded as null, not replaced with
        /// defaults here.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPtmilestonesheetDeleteDeleteAsync(long? id, bool? isDeleted, long? lastChanged, string programArea, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmilestonesheetDeleteDeleteAsync(id, isDeleted, lastChanged, programArea, removeFromDb, tenantId, userId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// activeState is a non-nullable enum, so a value is always supplied for it, unlike the
        /// nullable filters that follow it.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTMilestoneTemplateDto>> ApiServicesAppPtmilestonetemplateGetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmilestonetemplateGetGetAsync(activeState, id, isDeleted, tenantId, userId, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTMilestoneTemplateCopyDto> ApiServicesAppPtmilestonetemplateCopytemplatePostAsync(PTMilestoneTemplateCopyDto body)
        {
            return ApiServicesAppPtmilestonetemplateCopytemplatePostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Takes no arguments; the cancellation token is the only thing supplied to the other
        /// overload.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTCreateOrEditMilestoneTemplateDefinitionDto> ApiServicesAppPtmilestonetemplatedefinitionGetdefaultsGetAsync()
        {
            return ApiServicesAppPtmilestonetemplatedefinitionGetdefaultsGetAsync(global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Same argument list as the template getter above, plus templateId, which sits between
        /// isDeleted and tenantId and must keep that position when forwarded.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTMilestoneTemplateDefinitionDto>> ApiServicesAppPtmilestonetemplatedefinitionGetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, long? templateId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmilestonetemplatedefinitionGetGetAsync(activeState, id, isDeleted, templateId, tenantId, userId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Unlike the definition getter above, this takes no id, only templateId and the shared
        /// filters.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTMilestoneTemplateDefinitionDisplayInfoDto>> ApiServicesAppPtmilestonetemplatedefinitionGetdisplayinfoGetAsync(EPTActiveState activeState, bool? isDeleted, long? templateId, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmilestonetemplatedefinitionGetdisplayinfoGetAsync(activeState, isDeleted, templateId, tenantId, userId, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTMilestoneCellTemplateDto>> ApiServicesAppPtmilestonetemplatedefinitionGetmilestonecelltemplateGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmilestonetemplatedefinitionGetmilestonecelltemplateGetAsync(activeState, id, isDeleted, tenantId, userId, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTMilestoneMasterDefinitionDto>> ApiServicesAppPtmilestonetemplatedefinitionGetmilestonedefintionGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmilestonetemplatedefinitionGetmilestonedefintionGetAsync(activeState, id, isDeleted, tenantId, userId, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditMilestoneTemplateDefinitionDto> ApiServicesAppPtmilestonetemplatedefinitionCreateoreditPostAsync(PTCreateOrEditMilestoneTemplateDefinitionDto body)
        {
            return ApiServicesAppPtmilestonetemplatedefinitionCreateoreditPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The only PUT in this file; the body is forwarded unchanged.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTUpdateMilestoneTemplateDefinitionSequenceDto> ApiServicesAppPtmilestonetemplatedefinitionUpdatetemplatedefinitionsequencePutAsync(PTUpdateMilestoneTemplateDefinitionSequenceDto body)
        {
            return ApiServicesAppPtmilestonetemplatedefinitionUpdatetemplatedefinitionsequencePutAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Same positional-forwarding rule as the milestone sheet delete: id and lastChanged share
        /// a type, so their order must be kept.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPtmilestonetemplatedefinitionDeleteDeleteAsync(long? id, bool? isDeleted, long? lastChanged, string programArea, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmilestonetemplatedefinitionDeleteDeleteAsync(id, isDeleted, lastChanged, programArea, removeFromDb, tenantId, userId, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<PTTimeCardDto> ApiServicesAppPtmytimeGetdefaultsGetAsync()
        {
            return ApiServicesAppPtmytimeGetdefaultsGetAsync(global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// All fourteen filters are forwarded in one positional call. department, job and product
        /// are all strings, and fromDate and toDate are both DateTimeOffset?, so reordering any of
        /// them would compile but send the wrong filter. activeState and selType are non-nullable
        /// enums and always carry a value.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTTimeCardDto>> ApiServicesAppPtmytimeGetGetAsync(EPTActiveState activeState, long? activityValueId, string department, long? employeeId, global::System.DateTimeOffset? fromDate, long? id, bool? isDeleted, string job, string product, EPTTimeCardSelType selType, long? supervisorId, int? tenantId, global::System.DateTimeOffset? toDate, long? userId)
        {
            return ApiServicesAppPtmytimeGetGetAsync(activeState, activityValueId, department, employeeId, fromDate, id, isDeleted, job, product, selType, supervisorId, tenantId, toDate, userId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The body is an IEnumerable that this wrapper hands on without enumerating. A lazy
        /// sequence is therefore enumerated only by the token-taking overload, and possibly more
        /// than once there.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTCreateOrEditTimeCardDto>> ApiServicesAppPtmytimeCreateoreditPostAsync(System.Collections.Generic.IEnumerable<PTCreateOrEditTimeCardDto> body)
        {
            return ApiServicesAppPtmytimeCreateoreditPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Returns a non-generic Task, so callers get completion or an exception but no result
        /// value. Both the single id and the ids sequence are forwarded, and either may be null.
        /// </summary>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtmytimeDeleteDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmytimeDeleteDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// timeCardId is the only argument, and it is forwarded as-is, including null.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetTimeCardAuditDto>> ApiServicesAppPtmytimeGettimecardauditGetAsync(long? timeCardId)
        {
            return ApiServicesAppPtmytimeGettimecardauditGetAsync(timeCardId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// No id or date-range filter is taken, only activeState, isDeleted, tenantId and userId.
        /// </summary>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMyTimeCalculatedSummaryDto>> ApiServicesAppPtmytimeGetmytimecardsummaryGetAsync(EPTActiveState activeState, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPtmytimeGetmytimecardsummaryGetAsync(activeState, isDeleted, tenantId, userId, global::System.Threading.CancellationToken.None);
        }
    }
}
