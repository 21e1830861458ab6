using System.CodeDom.Compiler;

namespace DravoVia.Database
{
	#pragma warning disable 1573 // Parameter '...' has no matching param tag in the XML comment for ...
	#pragma warning disable 1591 // Missing XML comment for publicly visible type or member '...'
	#pragma warning disable 8073 // The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'
	#pragma warning disable 3016 // Arrays as attribute arguments is not CLS-compliant
	#pragma warning disable 8603 // Possible null reference return

	public partial class PtCloudClient
	{
#if PTCLOUD_UNCALLED
		public virtual System.Threading.Tasks.Task<RegisterTenantOutput> ApiServicesAppTenantregistrationRegistertenantPostAsync(RegisterTenantInput body)
		{
			return ApiServicesAppTenantregistrationRegistertenantPostAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<EditionsSelectOutput> ApiServicesAppTenantregistrationGeteditionsforselectGetAsync()
		{
			return ApiServicesAppTenantregistrationGeteditionsforselectGetAsync(System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<EditionSelectDto> ApiServicesAppTenantregistrationGeteditionGetAsync(int? editionId)
		{
			return ApiServicesAppTenantregistrationGeteditionGetAsync(editionId, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<TenantSettingsEditDto> ApiServicesAppTenantsettingsGetallsettingsGetAsync()
		{
			return ApiServicesAppTenantsettingsGetallsettingsGetAsync(System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task ApiServicesAppTenantsettingsUpdateallsettingsPutAsync(TenantSettingsEditDto body)
		{
			return ApiServicesAppTenantsettingsUpdateallsettingsPutAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task ApiServicesAppTenantsettingsClearlogoPostAsync()
		{
			return ApiServicesAppTenantsettingsClearlogoPostAsync(System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task ApiServicesAppTenantsettingsClearcustomcssPostAsync()
		{
			return ApiServicesAppTenantsettingsClearcustomcssPostAsync(System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task ApiServicesAppTenantsettingsSendtestemailPostAsync(SendTestEmailInput body)
		{
			return ApiServicesAppTenantsettingsSendtestemailPostAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<ExternalLoginSettingsDto> ApiServicesAppTenantsettingsGetenabledsocialloginsettingsGetAsync()
		{
			return ApiServicesAppTenantsettingsGetenabledsocialloginsettingsGetAsync(System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<ListResultDtoOfNameValueDto> ApiServicesAppTimingGettimezonesGetAsync(SettingScopes defaultTimezoneScope)
		{
			return ApiServicesAppTimingGettimezonesGetAsync(defaultTimezoneScope, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ComboboxItemDto>> ApiServicesAppTimingGettimezonecomboboxitemsGetAsync(string selectedTimezoneId)
		{
			return ApiServicesAppTimingGettimezonecomboboxitemsGetAsync(selectedTimezoneId, System.Threading.CancellationToken.None);
		}
#endif

		public virtual System.Threading.Tasks.Task<AuthenticateResultModel> ApiTokenauthAuthenticatePostAsync(AuthenticateModel body)
		{
			return ApiTokenauthAuthenticatePostAsync(body, System.Threading.CancellationToken.None);
		}

#if PTCLOUD_UNCALLED
		public virtual System.Threading.Tasks.Task<RefreshTokenResult> ApiTokenauthRefreshtokenPostAsync(string refreshToken)
		{
			return ApiTokenauthRefreshtokenPostAsync(refreshToken, System.Threading.CancellationToken.None);
		}
#endif

		public virtual System.Threading.Tasks.Task ApiTokenauthLogoutGetAsync()
		{
			return ApiTokenauthLogoutGetAsync(System.Threading.CancellationToken.None);
		}

#if PTCLOUD_UNCALLED
		public virtual System.Threading.Tasks.Task ApiTokenauthSendtwofactorauthcodePostAsync(SendTwoFactorAuthCodeModel body)
		{
			return ApiTokenauthSendtwofactorauthcodePostAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<ImpersonatedAuthenticateResultModel> ApiTokenauthImpersonatedauthenticatePostAsync(string impersonationToken)
		{
			return ApiTokenauthImpersonatedauthenticatePostAsync(impersonationToken, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<ImpersonatedAuthenticateResultModel> ApiTokenauthDelegatedimpersonatedauthenticatePostAsync(string impersonationToken, long? userDelegationId)
		{
			return ApiTokenauthDelegatedimpersonatedauthenticatePostAsync(impersonationToken, userDelegationId, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<SwitchedAccountAuthenticateResultModel> ApiTokenauthLinkedaccountauthenticatePostAsync(string switchAccountToken)
		{
			return ApiTokenauthLinkedaccountauthenticatePostAsync(switchAccountToken, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ExternalLoginProviderInfoModel>> ApiTokenauthGetexternalauthenticationprovidersGetAsync()
		{
			return ApiTokenauthGetexternalauthenticationprovidersGetAsync(System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<ExternalAuthenticateResultModel> ApiTokenauthExternalauthenticatePostAsync(ExternalAuthenticateModel body)
		{
			return ApiTokenauthExternalauthenticatePostAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task ApiTokenauthTestnotificationGetAsync(string message, string severity)
		{
			return ApiTokenauthTestnotificationGetAsync(message, severity, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<TwitterGetRequestTokenResponse> ApiTwitterGetrequesttokenPostAsync()
		{
			return ApiTwitterGetrequesttokenPostAsync(System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<TwitterGetAccessTokenResponse> ApiTwitterGetaccesstokenPostAsync(string token, string verifier)
		{
			return ApiTwitterGetaccesstokenPostAsync(token, verifier, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ThemeSettingsDto>> ApiServicesAppUicustomizationsettingsGetuimanagementsettingsGetAsync()
		{
			return ApiServicesAppUicustomizationsettingsGetuimanagementsettingsGetAsync(System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task ApiServicesAppUicustomizationsettingsChangethemewithdefaultvaluesPostAsync(string themeName)
		{
			return ApiServicesAppUicustomizationsettingsChangethemewithdefaultvaluesPostAsync(themeName, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task ApiServicesAppUicustomizationsettingsUpdateuimanagementsettingsPutAsync(ThemeSettingsDto body)
		{
			return ApiServicesAppUicustomizationsettingsUpdateuimanagementsettingsPutAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task ApiServicesAppUicustomizationsettingsUpdatedefaultuimanagementsettingsPutAsync(ThemeSettingsDto body)
		{
			return ApiServicesAppUicustomizationsettingsUpdatedefaultuimanagementsettingsPutAsync(body, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task ApiServicesAppUicustomizationsettingsUsesystemdefaultsettingsPostAsync()
		{
			return ApiServicesAppUicustomizationsettingsUsesystemdefaultsettingsPostAsync(System.Threading.CancellationToken.None);
		}
#endif

		public virtual System.Threading.Tasks.Task<PagedResultDtoOfUserListDto> ApiServicesAppUserGetusersPostAsync(GetUsersInput body)
		{
			return ApiServicesAppUserGetusersPostAsync(body, System.Threading.CancellationToken.None);
		}

#if PTCLOUD_UNCALLED
		public virtual System.Threading.Tasks.Task<FileDto> ApiServicesAppUserGetuserstoexcelGetAsync(string filter, bool? onlyLockedUsers, System.Collections.Generic.IEnumerable<string> permissions, int? role, string sorting)
		{
			return ApiServicesAppUserGetuserstoexcelGetAsync(filter, onlyLockedUsers, permissions, role, sorting, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<GetUserForEditOutput> ApiServicesAppUserGetuserforeditGetAsync(long? id)
		{
			return ApiServicesAppUserGetuserforeditGetAsync(id, System.Threading.CancellationToken.None);
		}

		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetUserInfoForMirroringOutput>> ApiServicesAppUserGetuserinfoformirroringGetAsync(System.Collections.Generic.IEnumerable<long> inputUserIds)
		{
			return ApiServicesAppUserGetuserinfoformirroringGetAsync(inputUserIds, System.Threading.CancellationToken.None);
		}
#endif
	}

	#pragma warning restore 1591
	#pragma warning restore 1573
	#pragma warning restore 8073
	#pragma warning restore 3016
	#pragma warning restore 8603
}
