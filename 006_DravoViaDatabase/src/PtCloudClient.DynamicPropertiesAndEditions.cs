namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient 
    {
        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppDynamicentitypropertyvalueInsertorupdateallvaluesPostAsync(InsertOrUpdateAllValuesInput body)
        {
            return ApiServicesAppDynamicentitypropertyvalueInsertorupdateallvaluesPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppDynamicentitypropertyvalueCleanvaluesPostAsync(CleanValuesInput body)
        {
            return ApiServicesAppDynamicentitypropertyvalueCleanvaluesPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<DynamicPropertyDto> ApiServicesAppDynamicpropertyGetGetAsync(int? id)
        {
            return ApiServicesAppDynamicpropertyGetGetAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<ListResultDtoOfDynamicPropertyDto> ApiServicesAppDynamicpropertyGetallGetAsync()
        {
            return ApiServicesAppDynamicpropertyGetallGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppDynamicpropertyAddPostAsync(DynamicPropertyDto body)
        {
            return ApiServicesAppDynamicpropertyAddPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppDynamicpropertyUpdatePutAsync(DynamicPropertyDto body)
        {
            return ApiServicesAppDynamicpropertyUpdatePutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppDynamicpropertyDeleteDeleteAsync(int? id)
        {
            return ApiServicesAppDynamicpropertyDeleteDeleteAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<IInputType> ApiServicesAppDynamicpropertyFindallowedinputtypePostAsync(string name)
        {
            return ApiServicesAppDynamicpropertyFindallowedinputtypePostAsync(name, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<DynamicPropertyValueDto> ApiServicesAppDynamicpropertyvalueGetGetAsync(int? id)
        {
            return ApiServicesAppDynamicpropertyvalueGetGetAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<ListResultDtoOfDynamicPropertyValueDto> ApiServicesAppDynamicpropertyvalueGetallvaluesofdynamicpropertyGetAsync(int? id)
        {
            return ApiServicesAppDynamicpropertyvalueGetallvaluesofdynamicpropertyGetAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppDynamicpropertyvalueAddPostAsync(DynamicPropertyValueDto body)
        {
            return ApiServicesAppDynamicpropertyvalueAddPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppDynamicpropertyvalueUpdatePutAsync(DynamicPropertyValueDto body)
        {
            return ApiServicesAppDynamicpropertyvalueUpdatePutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppDynamicpropertyvalueDeleteDeleteAsync(int? id)
        {
            return ApiServicesAppDynamicpropertyvalueDeleteDeleteAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<ListResultDtoOfEditionListDto> ApiServicesAppEditionGeteditionsGetAsync()
        {
            return ApiServicesAppEditionGeteditionsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<GetEditionEditOutput> ApiServicesAppEditionGeteditionforeditGetAsync(int? id)
        {
            return ApiServicesAppEditionGeteditionforeditGetAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppEditionCreateeditionPostAsync(CreateEditionDto body)
        {
            return ApiServicesAppEditionCreateeditionPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppEditionUpdateeditionPutAsync(UpdateEditionDto body)
        {
            return ApiServicesAppEditionUpdateeditionPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppEditionDeleteeditionDeleteAsync(int? id)
        {
            return ApiServicesAppEditionDeleteeditionDeleteAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppEditionMovetenantstoanothereditionPostAsync(MoveTenantsToAnotherEditionDto body)
        {
            return ApiServicesAppEditionMovetenantstoanothereditionPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SubscribableEditionComboboxItemDto>> ApiServicesAppEditionGeteditioncomboboxitemsGetAsync(bool? addAllItem, bool? onlyFreeItems, int? selectedEditionId)
        {
            return ApiServicesAppEditionGeteditioncomboboxitemsGetAsync(addAllItem, onlyFreeItems, selectedEditionId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<int> ApiServicesAppEditionGettenantcountGetAsync(int? editionId)
        {
            return ApiServicesAppEditionGettenantcountGetAsync(editionId, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<FriendDto> ApiServicesAppFriendshipCreatefriendshiprequestPostAsync(CreateFriendshipRequestInput body)
        {
            return ApiServicesAppFriendshipCreatefriendshiprequestPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<FriendDto> ApiServicesAppFriendshipCreatefriendshiprequestbyusernamePostAsync(CreateFriendshipRequestByUserNameInput body)
        {
            return ApiServicesAppFriendshipCreatefriendshiprequestbyusernamePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppFriendshipBlockuserPostAsync(BlockUserInput body)
        {
            return ApiServicesAppFriendshipBlockuserPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppFriendshipUnblockuserPostAsync(UnblockUserInput body)
        {
            return ApiServicesAppFriendshipUnblockuserPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task ApiServicesAppFriendshipAcceptfriendshiprequestPostAsync(AcceptFriendshipRequestInput body)
        {
            return ApiServicesAppFriendshipAcceptfriendshiprequestPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<TopStatsData> ApiServicesAppHostdashboardGettopstatsdataGetAsync(System.DateTimeOffset? endDate, System.DateTimeOffset? startDate)
        {
            return ApiServicesAppHostdashboardGettopstatsdataGetAsync(endDate, startDate, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<GetRecentTenantsOutput> ApiServicesAppHostdashboardGetrecenttenantsdataGetAsync()
        {
            return ApiServicesAppHostdashboardGetrecenttenantsdataGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<GetExpiringTenantsOutput> ApiServicesAppHostdashboardGetsubscriptionexpiringtenantsdataGetAsync()
        {
            return ApiServicesAppHostdashboardGetsubscriptionexpiringtenantsdataGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<GetIncomeStatisticsDataOutput> ApiServicesAppHostdashboardGetincomestatisticsGetAsync(System.DateTimeOffset? endDate, ChartDateInterval incomeStatisticsDateInterval, System.DateTimeOffset? startDate)
        {
            return ApiServicesAppHostdashboardGetincomestatisticsGetAsync(endDate, incomeStatisticsDateInterval, startDate, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="XceleRAYtor.Database.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<GetEditionTenantStatisticsOutput> ApiServicesAppHostdashboardGeteditiontenantstatisticsGetAsync(System.DateTimeOffset? endDate, System.DateTimeOffset? startDate)
        {
            return ApiServicesAppHostdashboardGeteditiontenantstatisticsGetAsync(endDate, startDate, System.Threading.CancellationToken.None);
        }
    }
}
