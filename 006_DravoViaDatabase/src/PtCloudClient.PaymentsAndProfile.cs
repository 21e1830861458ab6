namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        public virtual System.Threading.Tasks.Task ApiServicesAppOrganizationunitRemoveuserfromorganizationunitDeleteAsync(long? organizationUnitId, long? userId)
        {
            return ApiServicesAppOrganizationunitRemoveuserfromorganizationunitDeleteAsync(organizationUnitId, userId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppOrganizationunitRemoverolefromorganizationunitDeleteAsync(long? organizationUnitId, int? roleId)
        {
            return ApiServicesAppOrganizationunitRemoverolefromorganizationunitDeleteAsync(organizationUnitId, roleId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppOrganizationunitAdduserstoorganizationunitPostAsync(UsersToOrganizationUnitInput body)
        {
            return ApiServicesAppOrganizationunitAdduserstoorganizationunitPostAsync(body, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppOrganizationunitAddrolestoorganizationunitPostAsync(RolesToOrganizationUnitInput body)
        {
            return ApiServicesAppOrganizationunitAddrolestoorganizationunitPostAsync(body, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfNameValueDto> ApiServicesAppOrganizationunitFindusersPostAsync(FindOrganizationUnitUsersInput body)
        {
            return ApiServicesAppOrganizationunitFindusersPostAsync(body, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfNameValueDto> ApiServicesAppOrganizationunitFindrolesPostAsync(FindOrganizationUnitRolesInput body)
        {
            return ApiServicesAppOrganizationunitFindrolesPostAsync(body, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<PaymentInfoDto> ApiServicesAppPaymentGetpaymentinfoGetAsync(int? upgradeEditionId)
        {
            return ApiServicesAppPaymentGetpaymentinfoGetAsync(upgradeEditionId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<long> ApiServicesAppPaymentCreatepaymentPostAsync(CreatePaymentDto body)
        {
            return ApiServicesAppPaymentCreatepaymentPostAsync(body, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppPaymentCancelpaymentPostAsync(CancelPaymentDto body)
        {
            return ApiServicesAppPaymentCancelpaymentPostAsync(body, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfSubscriptionPaymentListDto> ApiServicesAppPaymentGetpaymenthistoryGetAsync(int? maxResultCount, int? skipCount, string sorting)
        {
            return ApiServicesAppPaymentGetpaymenthistoryGetAsync(maxResultCount, skipCount, sorting, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PaymentGatewayModel>> ApiServicesAppPaymentGetactivegatewaysGetAsync(bool? recurringPaymentsEnabled)
        {
            return ApiServicesAppPaymentGetactivegatewaysGetAsync(recurringPaymentsEnabled, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<SubscriptionPaymentDto> ApiServicesAppPaymentGetpaymentGetAsync(long? paymentId)
        {
            return ApiServicesAppPaymentGetpaymentGetAsync(paymentId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<SubscriptionPaymentDto> ApiServicesAppPaymentGetlastcompletedpaymentGetAsync()
        {
            return ApiServicesAppPaymentGetlastcompletedpaymentGetAsync(System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppPaymentBuynowsucceedPostAsync(long? paymentId)
        {
            return ApiServicesAppPaymentBuynowsucceedPostAsync(paymentId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppPaymentNewregistrationsucceedPostAsync(long? paymentId)
        {
            return ApiServicesAppPaymentNewregistrationsucceedPostAsync(paymentId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppPaymentUpgradesucceedPostAsync(long? paymentId)
        {
            return ApiServicesAppPaymentUpgradesucceedPostAsync(paymentId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppPaymentExtendsucceedPostAsync(long? paymentId)
        {
            return ApiServicesAppPaymentExtendsucceedPostAsync(paymentId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppPaymentPaymentfailedPostAsync(long? paymentId)
        {
            return ApiServicesAppPaymentPaymentfailedPostAsync(paymentId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppPaymentSwitchbetweenfreeeditionsPostAsync(int? upgradeEditionId)
        {
            return ApiServicesAppPaymentSwitchbetweenfreeeditionsPostAsync(upgradeEditionId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppPaymentUpgradesubscriptioncostslessthenminamountPostAsync(int? editionId)
        {
            return ApiServicesAppPaymentUpgradesubscriptioncostslessthenminamountPostAsync(editionId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<bool> ApiServicesAppPaymentHasanypaymentPostAsync()
        {
            return ApiServicesAppPaymentHasanypaymentPostAsync(System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppPaypalpaymentConfirmpaymentPostAsync(long? paymentId, string paypalOrderId)
        {
            return ApiServicesAppPaypalpaymentConfirmpaymentPostAsync(paymentId, paypalOrderId, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<PayPalConfigurationDto> ApiServicesAppPaypalpaymentGetconfigurationGetAsync()
        {
            return ApiServicesAppPaypalpaymentGetconfigurationGetAsync(System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<ListResultDtoOfFlatPermissionWithLevelDto> ApiServicesAppPermissionGetallpermissionsGetAsync()
        {
            return ApiServicesAppPermissionGetallpermissionsGetAsync(System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<CurrentUserProfileEditDto> ApiServicesAppProfileGetcurrentuserprofileforeditGetAsync()
        {
            return ApiServicesAppProfileGetcurrentuserprofileforeditGetAsync(System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppProfileDisablegoogleauthenticatorPostAsync()
        {
            return ApiServicesAppProfileDisablegoogleauthenticatorPostAsync(System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task<UpdateGoogleAuthenticatorKeyOutput> ApiServicesAppProfileUpdategoogleauthenticatorkeyPutAsync()
        {
            return ApiServicesAppProfileUpdategoogleauthenticatorkeyPutAsync(System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppProfileSendverificationsmsPostAsync(SendVerificationSmsInputDto body)
        {
            return ApiServicesAppProfileSendverificationsmsPostAsync(body, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppProfileVerifysmscodePostAsync(VerifySmsCodeInputDto body)
        {
            return ApiServicesAppProfileVerifysmscodePostAsync(body, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppProfilePreparecollecteddataPostAsync()
        {
            return ApiServicesAppProfilePreparecollecteddataPostAsync(System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppProfileUpdatecurrentuserprofilePutAsync(CurrentUserProfileEditDto body)
        {
            return ApiServicesAppProfileUpdatecurrentuserprofilePutAsync(body, System.Threading.CancellationToken.None);
        }
        public virtual System.Threading.Tasks.Task ApiServicesAppProfileChangepasswordPostAsync(ChangePasswordInput body)
        {
            return ApiServicesAppProfileChangepasswordPostAsync(body, System.Threading.CancellationToken.None);
        }
    }

}
