namespace DravoVia.Database {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NSwag", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class PtCloudClient {
        private string _baseUrl;
        private System.Net.Http.HttpClient _httpClient;
        private bool _authenticationHeaderSet;
        
        public System.Version PTCSchemaVersion {
            get {
                return _ptcSchemaVersion;
            }
        }
        
        private readonly System.Version _ptcSchemaVersion = new System.Version(2, 0, 0);
        
        public PtCloudClient(System.Net.Http.HttpClient httpClient) {
            BaseUrl = agd.anns("", 58228);
            _httpClient = httpClient;
        }
        
        private static Newtonsoft.Json.JsonSerializerSettings CreateSerializerSettings() {
            return new Newtonsoft.Json.JsonSerializerSettings();
        }
        
        public string BaseUrl {
            get {
                return _baseUrl;
            }
            set {
                _baseUrl = value;
                if ((string.IsNullOrEmpty(_baseUrl) != true)) {
                    if ((_baseUrl.EndsWith(agd.anns("", 62570)) != true)) {
                        _baseUrl = (_baseUrl + agd.anns("", 62570));
                    }
                }
            }
        }
        
        protected Newtonsoft.Json.JsonSerializerSettings JsonSerializerSettings {
            get {
                return _settings.Value;
            }
        }
        
        public virtual System.Threading.Tasks.Task<IsTenantAvailableOutput> ApiServicesAppAccountIstenantavailablePostAsync(IsTenantAvailableInput body) {
            return ApiServicesAppAccountIstenantavailablePostAsync(body, System.Threading.CancellationToken.None);
        }
        
#if PTCLOUD_UNCALLED
        public virtual System.Threading.Tasks.Task<int> ApiServicesAppAccountResolvetenantidPostAsync(ResolveTenantIdInput body) {
            return ApiServicesAppAccountResolvetenantidPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<RegisterOutput> ApiServicesAppAccountRegisterPostAsync(RegisterInput body) {
            return ApiServicesAppAccountRegisterPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task ApiServicesAppAccountSendpasswordresetcodePostAsync(SendPasswordResetCodeInput body) {
            return ApiServicesAppAccountSendpasswordresetcodePostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<ResetPasswordOutput> ApiServicesAppAccountResetpasswordPostAsync(ResetPasswordInput body) {
            return ApiServicesAppAccountResetpasswordPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task ApiServicesAppAccountSendemailactivationlinkPostAsync(SendEmailActivationLinkInput body) {
            return ApiServicesAppAccountSendemailactivationlinkPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task ApiServicesAppAccountActivateemailPostAsync(ActivateEmailInput body) {
            return ApiServicesAppAccountActivateemailPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<ImpersonateOutput> ApiServicesAppAccountImpersonatePostAsync(ImpersonateInput body) {
            return ApiServicesAppAccountImpersonatePostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<ImpersonateOutput> ApiServicesAppAccountDelegatedimpersonatePostAsync(DelegatedImpersonateInput body) {
            return ApiServicesAppAccountDelegatedimpersonatePostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<ImpersonateOutput> ApiServicesAppAccountBacktoimpersonatorPostAsync() {
            return ApiServicesAppAccountBacktoimpersonatorPostAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<SwitchToLinkedAccountOutput> ApiServicesAppAccountSwitchtolinkedaccountPostAsync(SwitchToLinkedAccountInput body) {
            return ApiServicesAppAccountSwitchtolinkedaccountPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfAuditLogListDto> ApiServicesAppAuditlogGetauditlogsGetAsync(string browserInfo, System.Nullable<System.DateTimeOffset> endDate, System.Nullable<bool> hasException, System.Nullable<int> maxExecutionDuration, System.Nullable<int> maxResultCount, string methodName, System.Nullable<int> minExecutionDuration, string serviceName, System.Nullable<int> skipCount, string sorting, System.Nullable<System.DateTimeOffset> startDate, string userName) {
            return ApiServicesAppAuditlogGetauditlogsGetAsync(browserInfo, endDate, hasException, maxExecutionDuration, maxResultCount, methodName, minExecutionDuration, serviceName, skipCount, sorting, startDate, userName, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<FileDto> ApiServicesAppAuditlogGetauditlogstoexcelGetAsync(string browserInfo, System.Nullable<System.DateTimeOffset> endDate, System.Nullable<bool> hasException, System.Nullable<int> maxExecutionDuration, System.Nullable<int> maxResultCount, string methodName, System.Nullable<int> minExecutionDuration, string serviceName, System.Nullable<int> skipCount, string sorting, System.Nullable<System.DateTimeOffset> startDate, string userName) {
            return ApiServicesAppAuditlogGetauditlogstoexcelGetAsync(browserInfo, endDate, hasException, maxExecutionDuration, maxResultCount, methodName, minExecutionDuration, serviceName, skipCount, sorting, startDate, userName, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<NameValueDto>> ApiServicesAppAuditlogGetentityhistoryobjecttypesGetAsync() {
            return ApiServicesAppAuditlogGetentityhistoryobjecttypesGetAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfEntityChangeListDto> ApiServicesAppAuditlogGetentitychangesGetAsync(System.Nullable<System.DateTimeOffset> endDate, string entityTypeFullName, System.Nullable<int> maxResultCount, System.Nullable<int> skipCount, string sorting, System.Nullable<System.DateTimeOffset> startDate, string userName) {
            return ApiServicesAppAuditlogGetentitychangesGetAsync(endDate, entityTypeFullName, maxResultCount, skipCount, sorting, startDate, userName, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfEntityChangeListDto> ApiServicesAppAuditlogGetentitytypechangesGetAsync(string entityId, string entityTypeFullName, System.Nullable<int> maxResultCount, System.Nullable<int> skipCount, string sorting) {
            return ApiServicesAppAuditlogGetentitytypechangesGetAsync(entityId, entityTypeFullName, maxResultCount, skipCount, sorting, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<FileDto> ApiServicesAppAuditlogGetentitychangestoexcelGetAsync(System.Nullable<System.DateTimeOffset> endDate, string entityTypeFullName, System.Nullable<int> maxResultCount, System.Nullable<int> skipCount, string sorting, System.Nullable<System.DateTimeOffset> startDate, string userName) {
            return ApiServicesAppAuditlogGetentitychangestoexcelGetAsync(endDate, entityTypeFullName, maxResultCount, skipCount, sorting, startDate, userName, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<EntityPropertyChangeDto>> ApiServicesAppAuditlogGetentitypropertychangesGetAsync(System.Nullable<long> entityChangeId) {
            return ApiServicesAppAuditlogGetentitypropertychangesGetAsync(entityChangeId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<ListResultDtoOfCacheDto> ApiServicesAppCachingGetallcachesGetAsync() {
            return ApiServicesAppCachingGetallcachesGetAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task ApiServicesAppCachingClearcachePostAsync(EntityDtoOfString body) {
            return ApiServicesAppCachingClearcachePostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task ApiServicesAppCachingClearallcachesPostAsync() {
            return ApiServicesAppCachingClearallcachesPostAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<GetUserChatFriendsWithSettingsOutput> ApiServicesAppChatGetuserchatfriendswithsettingsGetAsync() {
            return ApiServicesAppChatGetuserchatfriendswithsettingsGetAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<ListResultDtoOfChatMessageDto> ApiServicesAppChatGetuserchatmessagesGetAsync(System.Nullable<long> minMessageId, System.Nullable<int> tenantId, System.Nullable<long> userId) {
            return ApiServicesAppChatGetuserchatmessagesGetAsync(minMessageId, tenantId, userId, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task ApiServicesAppChatMarkallunreadmessagesofuserasreadPostAsync(MarkAllUnreadMessagesOfUserAsReadInput body) {
            return ApiServicesAppChatMarkallunreadmessagesofuserasreadPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<ListResultDtoOfSubscribableEditionComboboxItemDto> ApiServicesAppCommonlookupGeteditionsforcomboboxGetAsync(System.Nullable<bool> onlyFreeItems) {
            return ApiServicesAppCommonlookupGeteditionsforcomboboxGetAsync(onlyFreeItems, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfNameValueDto> ApiServicesAppCommonlookupFindusersPostAsync(FindUsersInput body) {
            return ApiServicesAppCommonlookupFindusersPostAsync(body, System.Threading.CancellationToken.None);
        }
        
        public virtual System.Threading.Tasks.Task<GetDefaultEditionNameOutput> ApiServicesAppCommonlookupGetdefaulteditionnameGetAsync() {
            return ApiServicesAppCommonlookupGetdefaulteditionnameGetAsync(System.Threading.CancellationToken.None);
        }
#endif
    }
}
