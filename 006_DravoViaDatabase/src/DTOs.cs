namespace DravoVia.Database
{
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class TenantEmailSettingsEditDto
    {
        private bool useHostDefaultEmailSettings;
        private string defaultFromAddress;
        private string defaultFromDisplayName;
        private string smtpHost;
        private int smtpPort;
        private string smtpUserName;
        private string smtpPassword;
        private string smtpDomain;
        private bool smtpEnableSsl;
        private bool smtpUseDefaultCredentials;
        
        
        public bool UseHostDefaultEmailSettings
        {
            get { return useHostDefaultEmailSettings; }
            
            set { useHostDefaultEmailSettings = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("defaultFromAddress", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DefaultFromAddress
        {
            get { return defaultFromAddress; }
            
            set { defaultFromAddress = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("defaultFromDisplayName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DefaultFromDisplayName
        {
            get { return defaultFromDisplayName; }
            
            set { defaultFromDisplayName = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("smtpHost", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmtpHost
        {
            get { return smtpHost; }
            
            set { smtpHost = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("smtpPort", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SmtpPort
        {
            get { return smtpPort; }
            
            set { smtpPort = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("smtpUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmtpUserName
        {
            get { return smtpUserName; }
            
            set { smtpUserName = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("smtpPassword", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmtpPassword
        {
            get { return smtpPassword; }
            
            set { smtpPassword = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("smtpDomain", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmtpDomain
        {
            get { return smtpDomain; }
            
            set { smtpDomain = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("smtpEnableSsl", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SmtpEnableSsl
        {
            get { return smtpEnableSsl; }
            
            set { smtpEnableSsl = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("smtpUseDefaultCredentials", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SmtpUseDefaultCredentials
        {
            get { return smtpUseDefaultCredentials; }
            
            set { smtpUseDefaultCredentials = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class LdapSettingsEditDto
    {
        private bool isModuleEnabled;
        private bool isEnabled;
        private string domain;
        private string userName;
        private string password;
        
        
        public bool IsModuleEnabled
        {
            get { return isModuleEnabled; }
            
            set { isModuleEnabled = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("isEnabled", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsEnabled
        {
            get { return isEnabled; }
            
            set { isEnabled = value; }
        }
        
        public string Domain
        {
            get { return domain; }
            
            set { domain = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("userName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UserName
        {
            get { return userName; }
            
            set { userName = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("password", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Password
        {
            get { return password; }
            
            set { password = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class TenantBillingSettingsEditDto
    {
        private string legalName;
        private string address;
        private string taxVatNo;
        
        
        [Newtonsoft.Json.JsonProperty("legalName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LegalName
        {
            get { return legalName; }
            
            set { legalName = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("address", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Address
        {
            get { return address; }
            
            set { address = value; }
        }
        
        public string TaxVatNo
        {
            get { return taxVatNo; }
            
            set { taxVatNo = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class AuthenticateModel
    {
        private string userNameOrEmailAddress;
        private string password;
        private string twoFactorVerificationCode;
        private bool rememberClient;
        private string twoFactorRememberClientToken;
        private bool? singleSignIn;
        private string returnUrl;
        private string captchaResponse;
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string UserNameOrEmailAddress
        {
            get { return userNameOrEmailAddress; }
            
            set { userNameOrEmailAddress = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("password", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.StringLength(32)]
        public string Password
        {
            get { return password; }
            
            set { password = value; }
        }
        
        public string TwoFactorVerificationCode
        {
            get { return twoFactorVerificationCode; }
            
            set { twoFactorVerificationCode = value; }
        }
        
        public bool RememberClient
        {
            get { return rememberClient; }
            
            set { rememberClient = value; }
        }
        
        public string TwoFactorRememberClientToken
        {
            get { return twoFactorRememberClientToken; }
            
            set { twoFactorRememberClientToken = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("singleSignIn", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? SingleSignIn
        {
            get { return singleSignIn; }
            
            set { singleSignIn = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("returnUrl", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnUrl
        {
            get { return returnUrl; }
            
            set { returnUrl = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("captchaResponse", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CaptchaResponse
        {
            get { return captchaResponse; }
            
            set { captchaResponse = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class AuthenticateResultModel
    {
        private string accessToken;
        private string encryptedAccessToken;
        private int expireInSeconds;
        private bool shouldResetPassword;
        private string passwordResetCode;
        private long userId;
        private bool requiresTwoFactorVerification;
        private System.Collections.Generic.ICollection<string> twoFactorAuthProviders;
        private string twoFactorRememberClientToken;
        private string returnUrl;
        private string refreshToken;
        private int refreshTokenExpireInSeconds;
        
        public string AccessToken
        {
            get { return accessToken; }
            
            set { accessToken = value; }
        }
        
        public string EncryptedAccessToken
        {
            get { return encryptedAccessToken; }
            
            set { encryptedAccessToken = value; }
        }
        
        public int ExpireInSeconds
        {
            get { return expireInSeconds; }
            
            set { expireInSeconds = value; }
        }
        
        public bool ShouldResetPassword
        {
            get { return shouldResetPassword; }
            
            set { shouldResetPassword = value; }
        }
        
        public string PasswordResetCode
        {
            get { return passwordResetCode; }
            
            set { passwordResetCode = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long UserId
        {
            get { return userId; }
            
            set { userId = value; }
        }
        
        public bool RequiresTwoFactorVerification
        {
            get { return requiresTwoFactorVerification; }
            
            set { requiresTwoFactorVerification = value; }
        }
        
        public System.Collections.Generic.ICollection<string> TwoFactorAuthProviders
        {
            get { return twoFactorAuthProviders; }
            
            set { twoFactorAuthProviders = value; }
        }
        
        public string TwoFactorRememberClientToken
        {
            get { return twoFactorRememberClientToken; }
            
            set { twoFactorRememberClientToken = value; }
        }
        
        [Newtonsoft.Json.JsonProperty("returnUrl", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnUrl
        {
            get { return returnUrl; }
            
            set { returnUrl = value; }
        }
        
        public string RefreshToken
        {
            get { return refreshToken; }
            
            set { refreshToken = value; }
        }
        
        public int RefreshTokenExpireInSeconds
        {
            get { return refreshTokenExpireInSeconds; }
            
            set { refreshTokenExpireInSeconds = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class SendTwoFactorAuthCodeModel
    {
        private long userId;
        private string provider;
        
        [Newtonsoft.Json.JsonProperty("userId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1D, 1.7976931348623157E+308D)]
        public long UserId
        {
            get { return userId; }
            
            set { userId = value; }
        }
        
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Provider
        {
            get { return provider; }
            
            set { provider = value; }
        }
    }
}
