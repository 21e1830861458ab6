using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {
#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<GetUserPermissionsForEditOutput> ApiServicesAppUserGetuserpermissionsforeditGetAsync(System.Nullable<long> id)
        {
            return ApiServicesAppUserGetuserpermissionsforeditGetAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppUserResetuserspecificpermissionsPostAsync(EntityDtoOfInt64 body)
        {
            return ApiServicesAppUserResetuserspecificpermissionsPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppUserUpdateuserpermissionsPutAsync(UpdateUserPermissionsInput body)
        {
            return ApiServicesAppUserUpdateuserpermissionsPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CreateOrUpdateUserInput> ApiServicesAppUserCreateorupdateuserPostAsync(CreateOrUpdateUserInput body)
        {
            return ApiServicesAppUserCreateorupdateuserPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CreateOrUpdateUserInput> ApiServicesAppUserCreateorupdatemergeuserPostAsync(CreateOrUpdateUserInput body)
        {
            return ApiServicesAppUserCreateorupdatemergeuserPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppUserDeleteuserDeleteAsync(System.Nullable<long> id)
        {
            return ApiServicesAppUserDeleteuserDeleteAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppUserUnlockuserPostAsync(EntityDtoOfInt64 body)
        {
            return ApiServicesAppUserUnlockuserPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserListDto>> ApiServicesAppUserGetusersbyrolenamesGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Collections.Generic.IEnumerable<string> roleNames, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppUserGetusersbyrolenamesGetAsync(activeState, isDeleted, roleNames, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<UserListDto> ApiServicesAppUserGetuserbyidGetAsync(EPTActiveState activeState, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppUserGetuserbyidGetAsync(activeState, id, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserListDto>> ApiServicesAppUserGetallactiveusersGetAsync(EPTActiveState activeState, System.Nullable<long> activeUserId, System.Nullable<bool> isDeleted, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppUserGetallactiveusersGetAsync(activeState, activeUserId, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserListDto>> ApiServicesAppUserGetusersbyrolenamesplusGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Nullable<long> refUserId, System.Collections.Generic.IEnumerable<string> roleNames, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppUserGetusersbyrolenamesplusGetAsync(activeState, isDeleted, refUserId, roleNames, tenantId, userId, System.Threading.CancellationToken.None);
        }
#endif

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserListDto>> ApiServicesAppUserGetusersplusGetAsync(EPTActiveState activeState, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppUserGetusersplusGetAsync(activeState, id, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

#if PTCLOUD_UNCALLED
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserListDto>> ApiServicesAppUserGetallreviewbackupusersGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppUserGetallreviewbackupusersGetAsync(activeState, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserListDto>> ApiServicesAppUserGetmilestoneresponsibilityusersplusGetAsync(EPTActiveState activeState, System.Nullable<bool> isDeleted, System.Collections.Generic.IEnumerable<long> refUserIds, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppUserGetmilestoneresponsibilityusersplusGetAsync(activeState, isDeleted, refUserIds, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<UserExternalLoginDto> ApiServicesAppUserIsexternalloginPostAsync(UserExternalLoginInput body)
        {
            return ApiServicesAppUserIsexternalloginPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetRoleForViewDto>> ApiServicesAppUserGetrolesGetAsync(System.Nullable<int> id, System.Nullable<int> isDeleted, EPTRoleType roleType, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppUserGetrolesGetAsync(id, isDeleted, roleType, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetRoleForViewDto>> ApiServicesAppUserGetuserrolesGetAsync(System.Nullable<int> id, System.Nullable<int> isDeleted, EPTRoleType roleType, System.Nullable<int> tenantId, System.Nullable<long> userId)
        {
            return ApiServicesAppUserGetuserrolesGetAsync(id, isDeleted, roleType, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfUserDelegationDto> ApiServicesAppUserdelegationGetdelegatedusersGetAsync(System.Nullable<int> maxResultCount, System.Nullable<int> skipCount, string sorting)
        {
            return ApiServicesAppUserdelegationGetdelegatedusersGetAsync(maxResultCount, skipCount, sorting, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppUserdelegationDelegatenewuserPostAsync(CreateUserDelegationDto body)
        {
            return ApiServicesAppUserdelegationDelegatenewuserPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppUserdelegationRemovedelegationDeleteAsync(System.Nullable<long> id)
        {
            return ApiServicesAppUserdelegationRemovedelegationDeleteAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserDelegationDto>> ApiServicesAppUserdelegationGetactiveuserdelegationsGetAsync()
        {
            return ApiServicesAppUserdelegationGetactiveuserdelegationsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppUserlinkLinktouserPostAsync(LinkToUserInput body)
        {
            return ApiServicesAppUserlinkLinktouserPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfLinkedUserDto> ApiServicesAppUserlinkGetlinkedusersGetAsync(System.Nullable<int> maxResultCount, System.Nullable<int> skipCount, string sorting)
        {
            return ApiServicesAppUserlinkGetlinkedusersGetAsync(maxResultCount, skipCount, sorting, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<ListResultDtoOfLinkedUserDto> ApiServicesAppUserlinkGetrecentlyusedlinkedusersGetAsync()
        {
            return ApiServicesAppUserlinkGetrecentlyusedlinkedusersGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppUserlinkUnlinkuserPostAsync(UnlinkUserInput body)
        {
            return ApiServicesAppUserlinkUnlinkuserPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<ListResultDtoOfUserLoginAttemptDto> ApiServicesAppUserloginGetrecentuserloginattemptsGetAsync()
        {
            return ApiServicesAppUserloginGetrecentuserloginattemptsGetAsync(System.Threading.CancellationToken.None);
        }
#endif
    }
}
