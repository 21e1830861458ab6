
/*
 * Gives PtCloudClient shorter overloads that take no cancellation token. Each method hands its
 * arguments, in the same order, to the overload of the same name that also takes a
 * CancellationToken, and passes CancellationToken.None. It then returns that overload's task
 * unchanged. The methods share no state and need no call order. A call made through them can't be
 * cancelled by the caller once it has started.
 */
namespace DravoVia.Database
{
	#pragma warning disable 108 // Xxx hides inherited member
	#pragma warning disable 114 // Xxx hides inherited member
	#pragma warning disable 1591 // Missing XML comment for publicly visible type or member 'Xxx'

    public partial class PtCloudClient 
    {
        /// <summary>
        /// The call to the token overload is a virtual call on this, so a subclass that overrides
        /// only the token overload also changes what this method does. The global:: prefix makes
        /// System resolve to the root namespace even if some enclosing scope defines its own
        /// System.
        /// </summary>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtusersettingsSaveusersettingPostAsync(string settingName, string value)
        {
            return ApiServicesAppPtusersettingsSaveusersettingPostAsync(settingName, value, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The body sequence is passed on as given, so a null or empty sequence reaches the token
        /// overload unchanged. This method doesn't enumerate it.
        /// </summary>
        public virtual System.Threading.Tasks.Task ApiServicesAppPtusersettingsSaveptusersettingsPostAsync(System.Collections.Generic.IEnumerable<PTUserSetting> body)
        {
            return ApiServicesAppPtusersettingsSaveptusersettingsPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task ApiServicesAppPtusersettingsSaveusersettingsPostAsync(PTNAVUserSettings body)
        {
            return ApiServicesAppPtusersettingsSaveusersettingsPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The method isn't async and doesn't await. If the token overload throws before it returns
        /// a task, the exception escapes this call directly and isn't stored in a task.
        /// </summary>
        public virtual System.Threading.Tasks.Task<ListResultDtoOfRoleListDto> ApiServicesAppRoleGetrolesPostAsync(GetRolesInput body)
        {
            return ApiServicesAppRoleGetrolesPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// A null id goes through unchanged. This layer checks no ids, here or in the other
        /// id-taking methods.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetRoleForEditOutput> ApiServicesAppRoleGetroleforeditGetAsync(int? id)
        {
            return ApiServicesAppRoleGetroleforeditGetAsync(id, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task ApiServicesAppRoleCreateorupdaterolePostAsync(CreateOrUpdateRoleInput body)
        {
            return ApiServicesAppRoleCreateorupdaterolePostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The returned Task carries no result, so callers learn only whether the call completed or
        /// faulted.
        /// </summary>
        public virtual System.Threading.Tasks.Task ApiServicesAppRoleDeleteroleDeleteAsync(int? id)
        {
            return ApiServicesAppRoleDeleteroleDeleteAsync(id, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<GetCurrentLoginInformationsOutput> ApiServicesAppSessionGetcurrentlogininformationsGetAsync()
        {
            return ApiServicesAppSessionGetcurrentlogininformationsGetAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<UpdateUserSignInTokenOutput> ApiServicesAppSessionUpdateusersignintokenPutAsync()
        {
            return ApiServicesAppSessionUpdateusersignintokenPutAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<StripeConfigurationDto> ApiServicesAppStripepaymentGetconfigurationGetAsync()
        {
            return ApiServicesAppStripepaymentGetconfigurationGetAsync(global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// stripeSessionId is forwarded as is, including null or empty values.
        /// </summary>
        public virtual System.Threading.Tasks.Task<SubscriptionPaymentDto> ApiServicesAppStripepaymentGetpaymentGetAsync(string stripeSessionId)
        {
            return ApiServicesAppStripepaymentGetpaymentGetAsync(stripeSessionId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The Task&lt;string&gt; from the token overload is returned without being awaited or
        /// wrapped.
        /// </summary>
        public virtual System.Threading.Tasks.Task<string> ApiServicesAppStripepaymentCreatepaymentsessionPostAsync(StripeCreatePaymentSessionInput body)
        {
            return ApiServicesAppStripepaymentCreatepaymentsessionPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// paymentId is a nullable long, unlike the nullable int ids elsewhere in this file. It is
        /// passed on without conversion.
        /// </summary>
        public virtual System.Threading.Tasks.Task<StripePaymentResultOutput> ApiServicesAppStripepaymentGetpaymentresultGetAsync(long? paymentId)
        {
            return ApiServicesAppStripepaymentGetpaymentresultGetAsync(paymentId, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task ApiServicesAppSubscriptionDisablerecurringpaymentsPostAsync()
        {
            return ApiServicesAppSubscriptionDisablerecurringpaymentsPostAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task ApiServicesAppSubscriptionEnablerecurringpaymentsPostAsync()
        {
            return ApiServicesAppSubscriptionEnablerecurringpaymentsPostAsync(global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// All ten filter arguments are forwarded by position, not by name. Several of them share a
        /// type: the two creation-date bounds and the two subscription-end-date bounds are all
        /// DateTimeOffset?. editionId, maxResultCount and skipCount are all int?, and filter and
        /// sorting are both string. A reordering in either signature would still compile but would
        /// send values to the wrong parameters. For example, if skipCount and maxResultCount traded
        /// places in the token overload, a caller's skipCount of 20 would arrive as maxResultCount.
        /// editionIdSpecified is passed apart from editionId, so a null in one has no effect on the
        /// other at this layer.
        /// </summary>
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfTenantListDto> ApiServicesAppTenantGettenantsGetAsync(System.DateTimeOffset? creationDateEnd, System.DateTimeOffset? creationDateStart, int? editionId, bool? editionIdSpecified, string filter, int? maxResultCount, int? skipCount, string sorting, System.DateTimeOffset? subscriptionEndDateEnd, System.DateTimeOffset? subscriptionEndDateStart)
        {
            return ApiServicesAppTenantGettenantsGetAsync(creationDateEnd, creationDateStart, editionId, editionIdSpecified, filter, maxResultCount, skipCount, sorting, subscriptionEndDateEnd, subscriptionEndDateStart, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task ApiServicesAppTenantCreatetenantPostAsync(CreateTenantInput body)
        {
            return ApiServicesAppTenantCreatetenantPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<TenantEditDto> ApiServicesAppTenantGettenantforeditGetAsync(int? id)
        {
            return ApiServicesAppTenantGettenantforeditGetAsync(id, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The body object is passed by reference. Any change the token overload makes to it is
        /// seen by the caller.
        /// </summary>
        public virtual System.Threading.Tasks.Task ApiServicesAppTenantUpdatetenantPutAsync(TenantEditDto body)
        {
            return ApiServicesAppTenantUpdatetenantPutAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task ApiServicesAppTenantDeletetenantDeleteAsync(int? id)
        {
            return ApiServicesAppTenantDeletetenantDeleteAsync(id, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<GetTenantFeaturesEditOutput> ApiServicesAppTenantGettenantfeaturesforeditGetAsync(int? id)
        {
            return ApiServicesAppTenantGettenantfeaturesforeditGetAsync(id, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task ApiServicesAppTenantUpdatetenantfeaturesPutAsync(UpdateTenantFeaturesInput body)
        {
            return ApiServicesAppTenantUpdatetenantfeaturesPutAsync(body, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// EntityDto is the body type here and in the next method. This layer makes no other
        /// distinction between the two calls.
        /// </summary>
        public virtual System.Threading.Tasks.Task ApiServicesAppTenantResettenantspecificfeaturesPostAsync(EntityDto body)
        {
            return ApiServicesAppTenantResettenantspecificfeaturesPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task ApiServicesAppTenantUnlocktenantadminPostAsync(EntityDto body)
        {
            return ApiServicesAppTenantUnlocktenantadminPostAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<GetMemberActivityOutput> ApiServicesAppTenantdashboardGetmemberactivityGetAsync()
        {
            return ApiServicesAppTenantdashboardGetmemberactivityGetAsync(global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The enum value is forwarded without a range check. A value cast from an integer outside
        /// the defined members still reaches the token overload.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetDashboardDataOutput> ApiServicesAppTenantdashboardGetdashboarddataGetAsync(SalesSummaryDatePeriod salesSummaryDatePeriod)
        {
            return ApiServicesAppTenantdashboardGetdashboarddataGetAsync(salesSummaryDatePeriod, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<GetTopStatsOutput> ApiServicesAppTenantdashboardGettopstatsGetAsync()
        {
            return ApiServicesAppTenantdashboardGettopstatsGetAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<GetProfitShareOutput> ApiServicesAppTenantdashboardGetprofitshareGetAsync()
        {
            return ApiServicesAppTenantdashboardGetprofitshareGetAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<GetDailySalesOutput> ApiServicesAppTenantdashboardGetdailysalesGetAsync()
        {
            return ApiServicesAppTenantdashboardGetdailysalesGetAsync(global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This takes the same SalesSummaryDatePeriod argument as the dashboard-data method above.
        /// Both pass it through unchanged.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetSalesSummaryOutput> ApiServicesAppTenantdashboardGetsalessummaryGetAsync(SalesSummaryDatePeriod salesSummaryDatePeriod)
        {
            return ApiServicesAppTenantdashboardGetsalessummaryGetAsync(salesSummaryDatePeriod, global::System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<GetRegionalStatsOutput> ApiServicesAppTenantdashboardGetregionalstatsGetAsync()
        {
            return ApiServicesAppTenantdashboardGetregionalstatsGetAsync(global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// The last method follows the same rule as the rest: it supplies CancellationToken.None
        /// and returns the token overload's task without awaiting it.
        /// </summary>
        public virtual System.Threading.Tasks.Task<GetGeneralStatsOutput> ApiServicesAppTenantdashboardGetgeneralstatsGetAsync()
        {
            return ApiServicesAppTenantdashboardGetgeneralstatsGetAsync(global::System.Threading.CancellationToken.None);
        }
    }
}
