
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <summary>
        /// Gets all setting values.
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<HostSettingsEditDto> ApiServicesAppHostsettingsGetallsettingsGetAsync()
        {
            return ApiServicesAppHostsettingsGetallsettingsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Updates all host settings.
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppHostsettingsUpdateallsettingsPutAsync(HostSettingsEditDto body)
        {
            return ApiServicesAppHostsettingsUpdateallsettingsPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Sends a test email to check email settings.
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppHostsettingsSendtestemailPostAsync(SendTestEmailInput body)
        {
            return ApiServicesAppHostsettingsSendtestemailPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<ExternalLoginSettingsDto> ApiServicesAppHostsettingsGetenabledsocialloginsettingsGetAsync()
        {
            return ApiServicesAppHostsettingsGetenabledsocialloginsettingsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppInstallSetupPostAsync(InstallDto body)
        {
            return ApiServicesAppInstallSetupPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<AppSettingsJsonDto> ApiServicesAppInstallGetappsettingsjsonGetAsync()
        {
            return ApiServicesAppInstallGetappsettingsjsonGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<CheckDatabaseOutput> ApiServicesAppInstallCheckdatabasePostAsync()
        {
            return ApiServicesAppInstallCheckdatabasePostAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<InvoiceDto> ApiServicesAppInvoiceGetinvoiceinfoGetAsync(long? id)
        {
            return ApiServicesAppInvoiceGetinvoiceinfoGetAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppInvoiceCreateinvoicePostAsync(CreateInvoiceDto body)
        {
            return ApiServicesAppInvoiceCreateinvoicePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<GetLanguagesOutput> ApiServicesAppLanguageGetlanguagesGetAsync()
        {
            return ApiServicesAppLanguageGetlanguagesGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<GetLanguageForEditOutput> ApiServicesAppLanguageGetlanguageforeditGetAsync(int? id)
        {
            return ApiServicesAppLanguageGetlanguageforeditGetAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppLanguageCreateorupdatelanguagePostAsync(CreateOrUpdateLanguageInput body)
        {
            return ApiServicesAppLanguageCreateorupdatelanguagePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppLanguageDeletelanguageDeleteAsync(int? id)
        {
            return ApiServicesAppLanguageDeletelanguageDeleteAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppLanguageSetdefaultlanguagePostAsync(SetDefaultLanguageInput body)
        {
            return ApiServicesAppLanguageSetdefaultlanguagePostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfLanguageTextListDto> ApiServicesAppLanguageGetlanguagetextsGetAsync(string baseLanguageName, string filterText, int? maxResultCount, int? skipCount, string sorting, string sourceName, string targetLanguageName, string targetValueFilter)
        {
            return ApiServicesAppLanguageGetlanguagetextsGetAsync(baseLanguageName, filterText, maxResultCount, skipCount, sorting, sourceName, targetLanguageName, targetValueFilter, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Updates language text in a specified language.
        /// </summary>
        /// <returns>Success</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppLanguageUpdatelanguagetextPutAsync(UpdateLanguageTextInput body)
        {
            return ApiServicesAppLanguageUpdatelanguagetextPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<GetNotificationsOutput> ApiServicesAppNotificationGetusernotificationsGetAsync(System.DateTimeOffset? endDate, int? maxResultCount, int? skipCount, System.DateTimeOffset? startDate, UserNotificationState? state)
        {
            return ApiServicesAppNotificationGetusernotificationsGetAsync(endDate, maxResultCount, skipCount, startDate, state, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppNotificationSetallnotificationsasreadPostAsync()
        {
            return ApiServicesAppNotificationSetallnotificationsasreadPostAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppNotificationSetnotificationasreadPostAsync(EntityDtoOfGuid body)
        {
            return ApiServicesAppNotificationSetnotificationasreadPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Gets notification settings for a user.
        /// </summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<GetNotificationSettingsOutput> ApiServicesAppNotificationGetnotificationsettingsGetAsync()
        {
            return ApiServicesAppNotificationGetnotificationsettingsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Updates notification settings for a user.
        /// </summary>
        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppNotificationUpdatenotificationsettingsPutAsync(UpdateNotificationSettingsInput body)
        {
            return ApiServicesAppNotificationUpdatenotificationsettingsPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppNotificationDeletenotificationDeleteAsync(System.Guid? id)
        {
            return ApiServicesAppNotificationDeletenotificationDeleteAsync(id, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppNotificationDeleteallusernotificationsDeleteAsync(System.DateTimeOffset? endDate, System.DateTimeOffset? startDate, UserNotificationState? state)
        {
            return ApiServicesAppNotificationDeleteallusernotificationsDeleteAsync(endDate, startDate, state, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<ListResultDtoOfOrganizationUnitDto> ApiServicesAppOrganizationunitGetorganizationunitsGetAsync()
        {
            return ApiServicesAppOrganizationunitGetorganizationunitsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfOrganizationUnitUserListDto> ApiServicesAppOrganizationunitGetorganizationunitusersGetAsync(long? id, int? maxResultCount, int? skipCount, string sorting)
        {
            return ApiServicesAppOrganizationunitGetorganizationunitusersGetAsync(id, maxResultCount, skipCount, sorting, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<PagedResultDtoOfOrganizationUnitRoleListDto> ApiServicesAppOrganizationunitGetorganizationunitrolesGetAsync(long? id, int? maxResultCount, int? skipCount, string sorting)
        {
            return ApiServicesAppOrganizationunitGetorganizationunitrolesGetAsync(id, maxResultCount, skipCount, sorting, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<OrganizationUnitDto> ApiServicesAppOrganizationunitCreateorganizationunitPostAsync(CreateOrganizationUnitInput body)
        {
            return ApiServicesAppOrganizationunitCreateorganizationunitPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<OrganizationUnitDto> ApiServicesAppOrganizationunitUpdateorganizationunitPutAsync(UpdateOrganizationUnitInput body)
        {
            return ApiServicesAppOrganizationunitUpdateorganizationunitPutAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task<OrganizationUnitDto> ApiServicesAppOrganizationunitMoveorganizationunitPostAsync(MoveOrganizationUnitInput body)
        {
            return ApiServicesAppOrganizationunitMoveorganizationunitPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        public virtual System.Threading.Tasks.Task ApiServicesAppOrganizationunitDeleteorganizationunitDeleteAsync(long? id)
        {
            return ApiServicesAppOrganizationunitDeleteorganizationunitDeleteAsync(id, System.Threading.CancellationToken.None);
        }
    }
}
