/*
 * Connects a desktop program to a cloud production-tracking service over HTTP and copies the
 * service's records into the program's Pt* model objects. ConnectAsync must run first. It finds
 * the tenant and gets a bearer token, either through a Microsoft sign-in plus credentials fetched
 * by a second API client, or from a username and password in the arguments. It then stores the
 * tenant id, token and default data store that later calls read. Read methods fill lists the
 * caller passes in and mostly report failure through a PtResult instead of throwing. Several
 * readers chain, and ExportMark reuses the marks cached by the last job-based ReadMarks call.
 */
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Advanced;
using Microsoft.Identity.Client.Desktop;
using Microsoft.Identity.Client.Extensions.Msal;
using Microsoft.IdentityModel.Tokens;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Text;
using DravoVia.API;

namespace DravoVia.Database
{
    /// <summary>
    /// Cloud implementation of ICyteRelService holding one session at a time; calling ConnectAsync
    /// again replaces the service client and tokens. Almost every service call blocks on .Result or
    /// Wait(), so a service failure surfaces as an exception wrapping the service error. Most
    /// methods catch that and turn it into a failed PtResult with an ERROR_ prefixed message, but
    /// some let it propagate, as noted at each method.
    /// </summary>
    public class CyteRelCloudService : ICyteRelService
    {
        /// <summary>
        /// Tenant id found from the tenancy name during ConnectAsync. It stays -1 until then and is
        /// passed to most service queries and writes to scope them to that tenant.
        /// </summary>
        private int tenantId = -1;
        /// <summary>
        /// Default document object administration id, read at the end of a successful connect.
        /// DefaultDataStore exposes it, and WriteFile casts it to long and sends it with each
        /// upload.
        /// </summary>
        private long? dataStoreId = -1;

        /// <summary>
        /// Token result from the service's own authentication. IsConnected tests it, Disconnect
        /// clears it, and every call that needs the user id or access token reads it.
        /// </summary>
        private AuthenticateResultModel authResult = null;
        /// <summary>
        /// Microsoft sign-in result from the silent or interactive token request. After
        /// authentication it supplies the account name used to look up the service user.
        /// GetMicrosoftLoginInfo reads it and ResetMicrosoftCache clears it.
        /// </summary>
        private AuthenticationResult result;
        private PtCloudClientFix ptClient; //can be set from outside to aid in debugging
        /// <summary>
        /// Built on the first SSO connect and reused afterwards, so its token cache, backed by a
        /// file, lets later connects in the same or a later run sign in silently.
        /// </summary>
        private IPublicClientApplication clientApp;
        /// <summary>
        /// Second API client, used only on the SSO path to fetch the tenant's service credentials.
        /// It is created on first need and kept for later connects.
        /// </summary>
        private XceleRAYtorClient? apiClient;
        /// <summary>
        /// Set from args[1] on every connect; it decides both the credential source and the
        /// post-authentication user lookup.
        /// </summary>
        private bool _usesMicrosoftLogin = false;

        /// <summary>
        /// Empty until a caller sets it; the ProgramAreaPrefix getter then falls back to the app
        /// domain's friendly name.
        /// </summary>
        private string _programAreaPrefix = "";
        private string _programAreaUsername = "";

        /// <summary>
        /// The marks list filled by the most recent successful ReadMarks(job, ...) call. ExportMark
        /// searches it for an existing mark's full service record before asking the service.
        /// </summary>
        private List<PtMark>? cachedMarks;
        public PtCloudClientFix Client { get => ptClient; set => ptClient = value; }
        public string? ConnectionString => null;
        public bool IsConnected
        {
            get
            {
                // Only the presence of an access token counts. The token is not checked for
                // expiry, so this stays true until Disconnect or a new connect replaces
                // authResult.
                if (authResult != null &&  authResult.AccessToken != null) return true;
                return false;
            }
        }
        public bool IsUsingMicrosoftLogin { get => _usesMicrosoftLogin; }
        public long? DefaultDataStore => dataStoreId;
        /// <summary>
        /// Stamped as ProgramArea on created or edited BOM items, marks, drawings, drawing
        /// revisions and inventory masters. For example, prefix "Tool" and username "user1" give
        /// "Tool:user1".
        /// </summary>
        public string ProgramAreaIdentifier { get => ProgramAreaPrefix + ":" + ProgramAreaUsername; }
        public eCyteRelType CyteRelType { get => eCyteRelType.Cloud; }
        public string ProgramAreaPrefix
        {
            // IsNullOrEmpty here is the string extension from Microsoft.IdentityModel.Tokens. A
            // null or empty prefix yields the running app domain's friendly name, usually the
            // executable's name.
            get => !_programAreaPrefix.IsNullOrEmpty() ? _programAreaPrefix : AppDomain.CurrentDomain.FriendlyName;
            set => _programAreaPrefix = value;
        }

        public string ProgramAreaUsername { get => _programAreaUsername; set => _programAreaUsername = value; }
        public PtCloudClientFix PtCloudClient => ptClient;

        /// <summary>
        /// Synchronous wrapper that blocks until ConnectAsync completes and returns its PtResult
        /// unchanged.
        /// </summary>
        public PtResult Connect(string[] args)
        {
            return ConnectAsync(args).Result;
        }
        /// <summary>
        /// Argument layout: args[0] goes to the service client constructor. args[1] is "sso" in any
        /// letter case for Microsoft sign-in, or anything else for username and password. args[2]
        /// is the tenancy name, and on the non-SSO path args[3] and args[4] are the username and
        /// password. Any exception, including a missing argument, is caught and returned as a
        /// failed PtResult carrying the full exception text.
        /// </summary>
        public async Task<PtResult> ConnectAsync(string[] args)
        {
            // Measures the connect. It is paused while the interactive sign-in window is open, so
            // time the user spends signing in is not counted.
            Stopwatch timer = Stopwatch.StartNew();
            PtResult result = new PtResult();
            try
            {
                // This same HttpClient instance is handed to the service client. The tenant header
                // and Authorization header added to it further down therefore apply to every later
                // ptClient call.
                var httpClient = new HttpClient();

                ptClient = new PtCloudClientFix(args[0], httpClient);


                //Determine login method: sso, userpass
                _usesMicrosoftLogin = String.Equals(args[1], "sso", StringComparison.InvariantCultureIgnoreCase); //"sso" or "userpass"

                //Get TenantId
                IsTenantAvailableInput isTenantAvailableInput = new IsTenantAvailableInput();
                // The tenant lookup runs before any tenant header or token is attached to the
                // client. TenantId.Value throws when the service returns no tenant id, and that
                // exception lands in the catch at the end.
                isTenantAvailableInput.TenancyName = args[2];
                var tenantId = Client.ApiServicesAppAccountIstenantavailablePostAsync(isTenantAvailableInput).Result;
                this.tenantId = tenantId.TenantId.Value;

                //Get PtUser

                string pteUsername;
                string uPassword;

                // Both branches end with a username and password for the service's own
                // authentication. The SSO branch gets them from the second API client's tenant
                // lookup instead of the arguments.
                if (_usesMicrosoftLogin)
                {
                    // The public client and its cache are set up only once per service instance,
                    // so a repeat SSO connect skips straight to token acquisition with the
                    // accounts already cached.
                    if (clientApp == null)
                    {
                        clientApp = PublicClientApplicationBuilder.Create(CyteRelConstants.microSoftClientID)
                            .WithRedirectUri(CyteRelConstants.microSoftLoginRedirectUri)
                            .WithWindowsEmbeddedBrowserSupport()
                            .Build();

                        //Cache
                        //Data for the cache
                        var appName = AppDomain.CurrentDomain.FriendlyName;
                        // The token cache file sits under the user's ApplicationData folder, in a
                        // subfolder named after the app domain. Each program therefore keeps its
                        // own cached Microsoft accounts.
                        StorageCreationProperties storageProperties =
                            new StorageCreationPropertiesBuilder(
                                CyteRelConstants.microSoftAuthCache,
                                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + appName)
                            .Build();

                        var cacheHelper = await MsalCacheHelper.CreateAsync(storageProperties);
                        // The persistent cache is registered before the first token request, so
                        // AcquireTokenSilent can find accounts saved by earlier runs.
                        cacheHelper.RegisterCache(clientApp.UserTokenCache);


                    }

                    String[] scopes = new string[] { "<scope-1>", "<scope-2>", "<scope-3>", "<scope-4>", "<scope-5>" };

                    Dictionary<string, string> extraQueryParameters = new Dictionary<string, string>();
                    // The domain hint from the constants is sent as an extra HTTP header on both
                    // the silent and the interactive token request.
                    extraQueryParameters.Add("domain_hint", CyteRelConstants.extraQueryParameters_domain_hint);

                    // Only the first cached account is tried silently. With no cached account,
                    // FirstOrDefault gives null, the silent request throws
                    // MsalUiRequiredException, and the interactive path below runs.
                    var accounts = await clientApp.GetAccountsAsync();
                    try
                    {
                        this.result = await clientApp.AcquireTokenSilent(scopes, accounts.FirstOrDefault())
                            .WithExtraHttpHeaders(extraQueryParameters)
                            .ExecuteAsync();
                    }
                    catch (MsalUiRequiredException)
                    {
                        //if silent is unsuccessful
                        if (timer != null) timer.Stop();

                        // Interactive sign-in uses the embedded Windows browser configured on the
                        // builder. An exception here, such as the user cancelling, is not caught
                        // locally and makes the whole connect fail through the outer catch.
                        this.result = await clientApp.AcquireTokenInteractive(scopes)
                            .WithExtraHttpHeaders(extraQueryParameters)
                            .ExecuteAsync();
                        if (timer != null) timer.Start();
                    }

                    // Stops the connect before the credential lookup and user lookup, which both
                    // depend on a sign-in result.
                    if (this.result == null)
                    {
                        throw new Exception("ERROR_MICROSOFTLOGIN");
                    }


                    if (apiClient == null)
                    {
                        // The second client is configured with a token from APIUtils.GetToken and
                        // the shared APIClientBase HTTP client, not with the Microsoft token
                        // obtained above.
                        this.apiClient = new XceleRAYtorClient(new XceleRAYtorClientConfig { ClientStatusAndToken = DravoVia.API.APIUtils.GetToken() }, APIClientBase.ApiHttpClient);
                    }
                    // The response bytes are decoded as ASCII and passed to APIUtils.GetJsonHeader
                    // with the constants. The resulting string must split on headerDivider into
                    // exactly two parts, username first and password second, or the connect fails
                    // with the part count in its message.
                    var strByteArray = apiClient!.ApiPtTenantGetAsync(args[2]).Result;
                    var str = Encoding.ASCII.GetString(strByteArray);
                    var credentials = APIUtils.GetJsonHeader(CyteRelConstants.microsoftLocalValue, str, CyteRelConstants.notRequiredSecret);
                    var creds = credentials.Split(CyteRelConstants.headerDivider);
                    if (creds.Length != 2) { throw new Exception("Invalid length for creds array after split: " + creds.Count()); }
                    pteUsername = creds[0];
                    uPassword = creds[1];

                    // The scope array and header dictionary are released here, since nothing after
                    // this point uses them.
                    scopes = null;
                    extraQueryParameters = null;
                }    
                else
                {
                    // On this path the credentials come straight from the arguments, so a call
                    // with fewer than five arguments throws and is reported as a failed connect.
                    pteUsername = args[3];
                    uPassword = args[4];
                    // On this path the program area username is the login name itself. The SSO
                    // path instead sets it from the service user lookup after authentication.
                    this._programAreaUsername = pteUsername;
                }
                
                // The header value comes from the nullable tenant id returned by the lookup, so it
                // matches this.tenantId assigned above. It is attached only now, after the tenant
                // lookup has finished.
                httpClient.DefaultRequestHeaders.Add("Abp.TenantId", tenantId.TenantId.ToString());
                AuthenticateModel authenticateModel = new AuthenticateModel();
                authenticateModel.UserNameOrEmailAddress = pteUsername;
                authenticateModel.Password = uPassword;

                // Blocks until the service authenticates the username and password. A rejection
                // that throws ends the connect through the outer catch.
                var auth = ptClient.ApiTokenauthAuthenticatePostAsync(authenticateModel);
                this.authResult = auth.Result;
                // From here on every ptClient call on the shared HttpClient carries this access
                // token as a Bearer header.
                httpClient.DefaultRequestHeaders.Authorization =
                     new AuthenticationHeaderValue("Bearer", authResult.AccessToken);

         

                if (_usesMicrosoftLogin)
                {
                    // The service user lookup below filters on the Microsoft account name, so a
                    // sign-in result without one fails the connect.
                    if (this.result == null || this.result.Account == null || this.result.Account.Username == null)
                    {
                        throw new Exception("ERROR_PTUSER");
                    }

                    GetUsersInput getUsersInput = new GetUsersInput();
                    getUsersInput.Filter = this.result.Account.Username;
                    // Asks for at most ten users matching the Microsoft account name. Only the
                    // first returned user's UserName is kept, as the program area username.
                    getUsersInput.MaxResultCount = 10;
                    var users = Client.ApiServicesAppUserGetusersPostAsync(getUsersInput).Result;
                    // No matching service user fails the connect, even though the service
                    // authentication above already succeeded.
                    if (users.TotalCount == 0)
                    {
                        throw new Exception("ERROR_NOPTUSERFOUND");
                    }
                    else
                    {
                        _programAreaUsername = users.Items.FirstOrDefault().UserName;
                    }
                }

                if (this.authResult == null)
                {
                    result.Message = "Unable to authenticate";
                }
                else
                {
                    // Loads the document object administration list for the tenant, with the first
                    // two arguments at zero.
                    List<PTDocumentObjectAdministrationDto> docObjAdmins = ptClient.ApiServicesAppPtdocumentobjectadministrationGetdocumentobjectadministrationGetAsync(
                        0, 0, this.tenantId).Result.ToList();

                    // The administration record's default document object administration id
                    // becomes DefaultDataStore, which WriteFile sends with each upload.
                    var adminArea = ptClient.ApiServicesAppPtadministrationGetadministrationGetAsync().Result;
                    dataStoreId = adminArea.DefaultDocumentObjectAdministrationId;

                    // Success is reported only after the tenant, token, user lookup and
                    // administration reads have all completed.
                    result.Success = true;
                    result.ConnectionTime = timer.Elapsed.Milliseconds;
                }

            }
            catch (Exception e)
            {
                result.Success = false;
                // The message holds the full exception text, including inner exceptions from the
                // blocking .Result calls and the stack trace.
                result.Message = e.ToString();
            }

            // Set on every path, success or failure, to the total elapsed milliseconds. It
            // replaces the value assigned in the success branch.
            result.ConnectionTime = timer.ElapsedMilliseconds;

            return result;
        }
        /// <summary>
        /// Clears the token first, so IsConnected turns false at once, and then calls the service
        /// logout. The tenant id, data store, Microsoft sign-in result and cached marks are kept. A
        /// default PtResult is returned whether or not a session existed.
        /// </summary>
        public PtResult Disconnect()
        {
            if (IsConnected)
            {
                authResult = null;
                Client.ApiTokenauthLogoutGetAsync();
            }

            return new PtResult();
        }

        /// <summary>
        /// Returns the account name from the last SSO token result, or null when no SSO sign-in has
        /// happened or ResetMicrosoftCache has run.
        /// </summary>
        public string GetMicrosoftLoginInfo()
        {
            if (result == null || result.Account == null) { return null; }

            return result.Account.Username;

        }

        /// <summary>
        /// Drops the stored sign-in result and asks MSAL to remove each account from the public
        /// client's cache, so the next SSO connect is steered to interactive sign-in. Nothing is
        /// done when no public client has been built yet.
        /// </summary>
        public void ResetMicrosoftCache()
        {
            result = null;

            if (clientApp != null)
            {
                foreach (var account in clientApp.GetAccountsAsync().Result)
                {
                    clientApp.RemoveAsync(account);
                }
            }
        }

        /// <summary>
        /// Reads every not-deleted plant and appends one PtFabricator per plant to fabs. A plant
        /// with no AddressBookID makes the cast throw, which is caught and reported as
        /// ERROR_CONNECT followed by the exception text.
        /// </summary>
        public PtResult ReadFabricators(List<PtFabricator> fabs)
        {
            // Every reader starts with this check and returns ERROR_NOTCONNECTED without calling
            // the service when there is no access token.
            if(!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if(fabs == null) { fabs = new List<PtFabricator>(); } 

            try
            {
                var fabricators = Client.ApiServicesAppPtplantGetGetAsync(null, EPTIsDeleted.NotDeleted, null).Result;

                foreach (var fabricator in fabricators)
                {
                    PtFabricator cyteRelFabricator = new PtFabricator
                    {
                        Id = fabricator.Id,
                        Name = fabricator.Name,
                        Units = fabricator.Units,
                        AddressBookId = (long)fabricator.AddressBookID!,
                    };

                    fabs.Add(cyteRelFabricator);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// Reads active beds, scoped to the tenant and the signed-in user. Each bed's PlantId
        /// becomes FabricatorId, which ReadSchedule uses to join a pour's bed to its fabricator.
        /// </summary>
        public PtResult ReadBeds(List<PtBed> beds)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (beds == null) { beds = new List<PtBed>(); }

            try
            {
                var ptBeds = Client.ApiServicesAppPtbedGetbedGetAsync(EPTActiveState.Active, null, null, null, null, false, null, null, tenantId, authResult.UserId).Result;

                foreach (var ptBed in ptBeds)
                {
                    PtBed cyteRelBed = new PtBed
                    {
                        Id = ptBed.Id,
                        BedNo = ptBed.BedNo,
                        FormLen = ptBed.FormLen,
                        BedLen = ptBed.BedLen,
                        BedWidth = ptBed.BedWdth,
                        BedHeight = ptBed.BedWdth,
                        FabricatorId = ptBed.PlantId
                    };

                    beds.Add(cyteRelBed);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// Fetches the active jobs and copies the first one's PieceDrawingPath onto job. The user,
        /// mark item and drawing item lists are left untouched.
        /// </summary>
        public PtResult ReadJobData(PtJob job, List<PtUser> users, List<PtMarkItem> markItems, List<PtDrawingItem> drawingItems)
        {
            var ptJob = Client.ApiServicesAppPtjobGetGetAsync(EPTActiveState.Active, default, false, null, default, null, EPTJobSelectType.Default, tenantId, authResult.UserId).Result;
            if (ptJob != null)
            {
                job.PieceDrawingPath = ptJob.First().PieceDrawingPath;
                return new PtResult(true);
            }
            else
            {
                return new PtResult(false);
            }
        }

        /// <summary>
        /// Builds the job's products in three steps: map the job product rows, derive labor hours,
        /// then add names and descriptions from the product master. These calls sit outside any try
        /// block, so service errors reach the caller as exceptions. ReadMarks calls this first and
        /// aborts when it fails.
        /// </summary>
        public PtResult ReadJobProducts(PtJob job, List<PtJobProduct> products)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }

            if (products == null) { products = new List<PtJobProduct>(); }

            // Asks for active job products of this one job only. Most numeric fields are cast to
            // decimal for the PtJobProduct model.
            var ptJobProducts = Client.ApiServicesAppPtjobproductmasterGetGetAsync(EPTActiveState.Active, default, false, new long[]{ job.Id }, null, default, default, default, EProductMarkSelectType.Normal, tenantId, authResult.UserId).Result;

            foreach (var ptJobProduct in ptJobProducts)
            {
                PtJobProduct jobProduct = new PtJobProduct
                {
                    Id = ptJobProduct.Id,
                    ProductId = ptJobProduct.PtProductMasterId,
                    Pieces = ptJobProduct.Pieces,
                    Price = (decimal)ptJobProduct.Price,
                    PriceQty = (decimal)ptJobProduct.PriceQty,
                    EstYards = (decimal)ptJobProduct.EstYards,
                    EstPours = ptJobProduct.EstPours,
                    EstLoads = ptJobProduct.EstLoads,
                    EngPieces = ptJobProduct.EngPieces,
                    EngYards = (decimal)ptJobProduct.EngYards,
                    EngPours = ptJobProduct.EngPours,
                    EngLoads = ptJobProduct.EngLoads,
                    EngQty = (decimal)ptJobProduct.EngQty,
                    CraneHours = (decimal)ptJobProduct.CraneHours,
                    Code = ptJobProduct.Code,
                    UserIField2 = ptJobProduct.UserIField2 == null ? 0 : (int)ptJobProduct.UserIField2
                };

                products.Add(jobProduct);

                // Labor hours are UserIField2 times estimated pours, shared over the pieces. For
                // example, UserIField2 4, EstPours 3 and Pieces 6 give 4 × 3 / 6 = 2. With zero or
                // fewer pieces the product is used undivided, which avoids dividing by zero.
                if(jobProduct.Pieces > 0) { jobProduct.LaborHours = (jobProduct.UserIField2 * jobProduct.EstPours) / jobProduct.Pieces; }
                else { jobProduct.LaborHours = jobProduct.UserIField2 * jobProduct.EstPours; } //not sure why a job product would not have an assigned mark but this catches that

                // Rounded to one decimal place, e.g. 2.46 becomes 2.5.
                jobProduct.LaborHours = Math.Round(jobProduct.LaborHours, 1);
            }

            //Read products
            var ptProducts = Client.ApiServicesAppPtproductmasterGetproductmasterGetAsync(EPTActiveState.Active, null, default, false, new long[] { job.Id }, null, tenantId, authResult.UserId).Result;

            // The manufacturing piece list for the job is read once here and used for every
            // matched product in the loop below.
            var prodWs = Client.ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistGetAsync(EPTActiveState.Active, null, null, default, false, new long[] { job.Id }, null, null, default, default, default, EMPLSelectType.SELTYPENORMAL, tenantId, authResult.UserId).Result;
            foreach (var pr in products) 
            {
                // Each product is matched by Code to the first product master entry with the same
                // code. Unmatched products keep only the job product fields.
                var foundProduct = ptProducts.FirstOrDefault(product => product.Code == pr.Code);
                if(foundProduct != null)
                {
                    pr.Name = foundProduct.Name;
                    pr.Code = foundProduct.Code;
                    pr.Description = foundProduct.Description;

                    foreach (var prodW in prodWs)
                    {
                        if (prodW.ActualErectionSetDate != null) { pr.ActualErectionSetDate = DateTime.Parse(prodW.ActualErectionSetDate.ToString()); }
                        else { pr.ActualErectionSetDate = DateTime.MinValue; }
                    }
                }
            }

            return new PtResult(true);
        }

        /// <summary>
        /// Maps each active job to a PtJob, using JobNumberName as DisplayName. ReadLoadList,
        /// ReadSchedule and ReadMarks(markNumber) all start from this list.
        /// </summary>
        public PtResult ReadJobs(List<PtJob> jobs)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (jobs == null) { jobs = new List<PtJob>(); }

            var ptJobs = Client.ApiServicesAppPtjobGetGetAsync(EPTActiveState.Active, default, false, null, default, null, EPTJobSelectType.Default, tenantId, authResult.UserId).Result;
            foreach (var ptJob in ptJobs)
            {
                PtJob job = new PtJob
                {
                    Id = ptJob.Id,
                    Number = ptJob.Number,
                    DisplayName = ptJob.JobNumberName,
                    PieceDrawingPath = ptJob.PieceDrawingPath,
                };


                jobs.Add(job);
            }

            return new PtResult(true);
        }

        /// <summary>
        /// Builds the load list of one job: one item per erection piece with its dates and
        /// components, then a second item per piece for its misc activity.
        /// </summary>
        public PtResult ReadLoadList(string jobNumber, List<PtLoadListItem> loadList)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (loadList == null) { loadList = new List<PtLoadListItem>(); }
            
            var jobs = new List<PtJob>();
            var result = this.ReadJobs(jobs);
            if(!result.Success)
            {
                return result;
            }

            // The job number is matched as a suffix and the first match in service order is used.
            // For example, "123" matches both "123" and "A-0123".
            PtJob job = jobs.Where(job => job.Number.EndsWith(jobNumber)).FirstOrDefault();
            if (job == null)
            {
                return new PtResult(false, "ERROR_JOBNOTFOUND: " + jobNumber, IFieldDefaults.IError);
            }

            try
            {
                // Reads the job's active erection pieces of every type, with the last-set-day
                // start option. An exception anywhere in the loop aborts the whole list with
                // ERROR_CONNECT.
                var pieces = Client.ApiServicesAppPterectionpieceGetGetAsync(EPTActiveState.Active, default, default, default, false, job.Id, default, default, default, EPTErectionPieceType.All, default, default, EPTErectionPieceSearchOption.All, default, default, default, default, default, EPTErectionPieceSelectType.ErectionPiece, default, EPTErectionPieceStartOption.LastSetDay, tenantId, authResult.UserId).Result;
                foreach (var piece in pieces)
                {
                    PtLoadListItem loadItem = new PtLoadListItem
                    {
                        ZoneNumber = piece.PieceZone.ToString(),
                        PieceNumber = (float)piece.PieceNo,
                        Position = piece.UserCField6,
                        ManufacturingPieceId = piece.ManufacturingPieceId,
                        STW_Control = piece.StWControl,
                    };

                    // Each date present on the piece is stored under its own export label key, and
                    // a missing date adds no entry. Consumers must therefore check for a key
                    // before reading it.
                    if (piece.ActualDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_7", piece.ActualDate.Value.DateTime);
                    }

                    if (piece.ActualErectionSetDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_8", piece.ActualErectionSetDate.Value.DateTime);
                    }

                    if (piece.DrawnDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_9", piece.DrawnDate.Value.DateTime);
                    }

                    if (piece.LoadDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_10", piece.LoadDate.Value.DateTime);
                    }

                    if (piece.PourPlanDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_11", piece.PourPlanDate.Value.DateTime);
                    }

                    if (piece.RepairIssueDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_12", piece.RepairIssueDate.Value.DateTime);
                    }

                    if (piece.ScheduledEndDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_13", piece.ScheduledEndDate.Value.DateTime);
                    }

                    if (piece.ScheduledLoadDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_14", piece.ScheduledLoadDate.Value.DateTime);
                    }

                    if (piece.ScheduledSetDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_15", piece.ScheduledSetDate.Value.DateTime);
                    }

                    if (piece.ShipByDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_16", piece.ShipByDate.Value.DateTime);
                    }

                    if (piece.ShipDate != null)
                    {
                        loadItem.AssociatedDates.Add("ERLOAD_PIECENOTE_EXPORT_17", piece.ShipDate.Value.DateTime);
                    }

                    String? stwComp = null;
                    String? stwParentComp = null;

                    // The component and parent component come from UserCField3 and UserCField2 and
                    // stay null when those fields are empty.
                    if (piece.UserCField3 != null)
                    {
                        stwComp = piece.UserCField3.ToString();
                    }

                    if (piece.UserCField2 != null)
                    {
                        stwParentComp = piece.UserCField2.ToString();
                    }

                    loadItem.STWComponent = stwComp;
                    loadItem.STWParentComponent = stwParentComp;

                    loadList.Add(loadItem);
                }

                // Reads static data values for the tenant. The pass below then adds a second load
                // item per piece, carrying MiscActivityId, position, piece number and zone, and an
                // ActName taken from that list.
                var actList = Client.ApiServicesAppPtstaticdatavalueGetGetAsync(default, default, default, default, default, default, default, tenantId).Result;
                foreach (var misc in pieces)
                {
                    PtLoadListItem loadItem = new PtLoadListItem
                    {
                        MiscActivityId = misc.MiscActivityId,
                        Position = misc.UserCField6,
                        PieceNumber = (float)misc.PieceNo,
                        ZoneNumber = misc.PieceZone.ToString(),
                    };
                    foreach (var sdvv in actList)
                    {
                        loadItem.ActName = sdvv.ValueName;
                    }

                    loadList.Add(loadItem);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// Reads the pours of one job. Each pour's type description is replaced by the matching
        /// static data value's description when one exists.
        /// </summary>
        public PtResult ReadPours(PtJob job, List<PtPour> pours)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }

            if (pours == null) { pours = new List<PtPour>(); }

            // Static data values are read first. Their result is not checked, so when that read
            // fails the list stays empty and every pour keeps the description the service sent.
            List<PtStaticDataValue> ptStaticDataValues = new List<PtStaticDataValue>();
            ReadStaticDataValues(ptStaticDataValues);

            try
            {
                var ptPours = Client.ApiServicesAppPtpourGetpourGetAsync(null, null, null, null, null, null, null, null, null, new long[]{ job.Id }, null, null, null, null, null, null, null, tenantId, null).Result;
                foreach (var ptPour in ptPours)
                {
                    // A pour without a JobId is stored with JobId 0. PlanDate is rebuilt by
                    // parsing the service value's string form.
                    PtPour pour = new PtPour
                    {
                        Id = ptPour.Id,
                        BedId = ptPour.BedId,
                        JobId = ptPour.JobId == null ? 0 : (long)ptPour.JobId,
                        PourNo = ptPour.PourNo,
                        PlanDate = DateTime.Parse(ptPour.PlanDate.ToString()),
                        PourTypeId = ptPour.PourTypeId,
                    };

                    // PourTypeGuid is set only when the service sends one, so pours without it
                    // keep the model's default value.
                    if(ptPour.PourTypeGUID != null)
                    {
                        pour.PourTypeGuid = (Guid) ptPour.PourTypeGUID;
                    }

                    pour.PourTypeDescription = ptPour.PourTypeDescription;
                    pours.Add(pour);
                }

                foreach (var pour in pours)
                {
                    // The static data value whose Id equals the pour's PourTypeId supplies the
                    // description. ReadSchedule compares that description with the setup pour type
                    // constant.
                    var ptStaticDataValue = ptStaticDataValues.Where(sdv => sdv.Id == pour.PourTypeId).FirstOrDefault();
                    if (ptStaticDataValue != null)
                    {
                        pour.PourTypeDescription = ptStaticDataValue.ValueDescription;
                    }
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// Reads pours with every filter left null and maps them. A pour without a JobId makes the
        /// cast throw, which is caught and reported as ERROR_CONNECT.
        /// </summary>
        public PtResult ReadPours(DateTime day, List<PtPour> pours, List<PtBed> beds)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (pours == null) { pours = new List<PtPour>(); }
            if (beds == null) { beds = new List<PtBed>(); }

            try
            {
                var ptPours = Client.ApiServicesAppPtpourGetpourGetAsync(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null).Result;
                foreach (var ptPour in ptPours)
                {
                    PtPour pour = new PtPour
                    {
                        Id = ptPour.Id,
                        BedId = ptPour.BedId,
                        JobId = (long)ptPour.JobId!,
                        PourNo = ptPour.PourNo,
                        PlanDate = DateTime.Parse(ptPour.PlanDate.ToString()),
                        PourTypeId = ptPour.PourTypeId,
                    };
                    pours.Add(pour);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }
        
        /// <summary>
        /// Builds the production schedule of one job. It chains ReadJobs, ReadFabricators,
        /// ReadBeds, ReadPours and ReadMarks, stops at the first failure and returns that result,
        /// then joins pours to beds, fabricators, pieces and marks.
        /// </summary>
        public PtResult ReadSchedule(string jobNumber, List<PtScheduleItem> schedule)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }

            if (schedule == null) { schedule = new List<PtScheduleItem>(); }

            //Load job into memory
            var jobs = new List<PtJob>();
            var result = this.ReadJobs(jobs);
            if (!result.Success)
            {
                return result;
            }

            // Same suffix match as ReadLoadList; the first job whose number ends with jobNumber is
            // used.
            PtJob job = jobs.Where(job => job.Number.EndsWith(jobNumber)).FirstOrDefault();
            if (job == null)
            {
                return new PtResult(false, "ERROR_JOBNOTFOUND: " + jobNumber, IFieldDefaults.IError);
            }


            //Only need fabricators to compare to pour's bed's fabricator
            var fabs = new List<PtFabricator>();
            result = this.ReadFabricators(fabs);
            if (!result.Success)
            {
                return result;
            }

            //Only need bed to compare id to pour's bed id
            var beds = new List<PtBed>();
            result = this.ReadBeds(beds);
            if (!result.Success)
            {
                return result;
            }

            //Don't need fab assignments b/c don't need info about individual pieces
            var pours = new List<PtPour>();
            result = this.ReadPours(job, pours);
            if (!result.Success)
            {
                return result;
            }

            //Need to load marks here b/c it cant be done asynchronously
            var marks = new List<PtMark>();
            // ReadMarks here also replaces cachedMarks with this job's marks, which affects later
            // ExportMark calls.
            result = this.ReadMarks(job, marks);
            if (!result.Success)
            {
                return result;
            }

            try
            {
                // The job's manufacturing piece list links pieces to pours through PourId and to
                // marks through MarkId.
                var piecesWMarkIds = Client.ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistGetAsync(EPTActiveState.Active, null, null, default, false, new long[] { job.Id }, null, null, default, default, default, EMPLSelectType.SELTYPENORMAL, tenantId, authResult.UserId).Result;

                foreach (var pour in pours)
                {
                    // The pour's bed is found by BedId, and the fabricator through that bed's
                    // FabricatorId.
                    var pourBed = beds.Where(bed => bed.Id == pour.BedId).FirstOrDefault();

                    var fabricator = fabs.Where(fab => fab.Id == pourBed.FabricatorId).FirstOrDefault();

                    //Add setup information
                    if (pour.PourTypeDescription != null && pour.PourTypeDescription.Equals(CyteRelConstants.pieceSetupPourTypeDesc))
                    {
                        // A setup pour yields one schedule row flagged IsSetupDay, dated by the
                        // pour's PlanDate. It is added only when both its bed and its fabricator
                        // were found, and skipped otherwise.
                        if (fabricator != null && pourBed != null)
                        {
                            PtScheduleItem scheduleItem = new PtScheduleItem
                            {
                                PlantName = fabricator.Name,
                                PourNumber = pour.PourNo,
                                BedNumber = pourBed.BedNo,
                                PlanDate = pour.PlanDate,
                                IsSetupDay = true
                            };
                            schedule.Add(scheduleItem);
                        }
                    }
                    else //non-Setup
                    {
                        // Any other pour yields one row per manufacturing piece poured in it. A
                        // pour with no pieces adds nothing.
                        var pieces = piecesWMarkIds.Where(piece => piece.PourId == pour.Id);
                        foreach (var piece in pieces)
                        {
                            PtScheduleItem scheduleItem = new PtScheduleItem();

                            var mark = marks.Where(mark => mark.Id == piece.MarkId).FirstOrDefault();
                            // Mark number and product code are filled only when the piece's mark
                            // is among the job's marks, and the plant name only when the
                            // fabricator was found.
                            if ( mark != null)
                            {
                                scheduleItem.MarkNumber = mark.MarkNumber;
                                scheduleItem.ProductCode = mark.Code;
                            }

                            if (fabricator != null)
                            {
                                scheduleItem.PlantName = fabricator.Name;
                            }

                            scheduleItem.PourNumber = pour.PourNo;
                            // A piece without a BedPosition makes this cast throw. The catch below
                            // then fails the whole schedule rather than skipping the piece.
                            scheduleItem.BedPosition = (int)piece.BedPosition!;
                            scheduleItem.BedNumber = pourBed.BedNo;
                            // A piece row's date is the piece's own PlannedDate, parsed from its
                            // string form, not the pour's PlanDate.
                            scheduleItem.PlanDate = DateTime.Parse(piece.PlannedDate.ToString());

                            schedule.Add(scheduleItem);
                        }   
                    }
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// Clears the list first and then adds each active user by UserName. The list must not be
        /// null, and service errors propagate to the caller.
        /// </summary>
        public PtResult ReadUsers(List<PtUser> users)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }

            users.Clear();

            var ptUsers = Client.ApiServicesAppUserGetusersplusGetAsync(EPTActiveState.Active, default, false, tenantId, authResult.UserId).Result;
            foreach (var ptUser in ptUsers)
            {
                PtUser user = new PtUser
                {
                    Name = ptUser.UserName
                };

                users.Add(user);
            }
            
            return new PtResult(true);
        }

        /// <summary>
        /// Replaces the BOM of the parent named by the first item's ParentName. It reads the
        /// current BOM to get the parent id, deletes the existing rows, then creates one row per
        /// new item. An empty bomItems list makes First() throw to the caller.
        /// </summary>
        public PtResult WriteBOMData(PtJob job, List<PtBOMItem> bomItems, bool append)
        {
            //Get parent bom
            List<PtBOMItem> parentBOMItem = new List<PtBOMItem>();
            var result = ReadBOMData(job, bomItems.First().ParentName, parentBOMItem);
            // A successful ReadBOMData returns "parentName:parentId" as its message, so
            // "BEAM-1:42" yields parent id 42. A message without a colon stops the write before
            // anything is deleted.
            var resultAsArray = result.Message.Split(':');
            if (resultAsArray.Length < 2)
            {
                return new PtResult(false, "ERROR_NOPARENTREAD" + bomItems[0].ParentName, IFieldDefaults.IError);
            }

            long databaseBomParentId = long.Parse(result.Message.Split(':')[1]);

            //Delete old bom
            try
            {
                // The old rows are deleted before any new row is created. An item that fails to
                // create below leaves the BOM with fewer rows, and the old ones are not put back.
                DeleteBOMData(job, parentBOMItem);
            }
            catch (Exception e) { return new PtResult(false, "ERROR_BOMDELETE" + e.Message, IFieldDefaults.IError); }


            //Create bom's children and add children ids to ListOfChildrenIds
            List<String> messages = new List<string>();
            string programArea = ProgramAreaIdentifier;
            foreach (PtBOMItem bomItem in bomItems)
            {
                try
                {
                    // Each item is created on its own as a child of the parent, with its quantity
                    // rounded to two decimals, e.g. 1.236 becomes 1.24. A failure records the item
                    // name, and the loop continues with the rest.
                    _ = ptClient.ApiServicesAppPTBOMCreateoreditbomPostAsync(new PTCreateOrEditBOMDto
                    {
                        ParentId = databaseBomParentId,
                        CreatorUserId = authResult.UserId,
                        LastModifierUserId = authResult.UserId,
                        Quantity = Math.Round(bomItem.Quantity, 2),
                        RevisionNumber = 0,
                        TenantId = tenantId,
                        IsDeleted = false,
                        InventoryItemId = bomItem.PtCloudId,
                        ProgramArea = programArea
                    }).Result;
                }
                catch
                {
                    messages.Add("ERROR_BOMITEMCREATE" + bomItem.ItemName);
                }
            }

            // Any failed item makes the whole call fail, with one line per failed item in the
            // message.
            if (messages.Count > 0)
            {
                var reportMessage = new System.Text.StringBuilder();
                foreach (var message in messages)
                {
                    reportMessage.Append(message + System.Environment.NewLine);
                }

                return new PtResult(false, reportMessage.ToString(), IFieldDefaults.IError);
            }

            return new PtResult(true);
        }

        /// <summary>
        /// Deletes the given BOM rows by their PtCloudId values in one service call, under this
        /// program area. Service errors propagate to the caller; WriteBOMData catches them.
        /// </summary>
        public PtResult DeleteBOMData(PtJob job, List<PtBOMItem> itemsToDelete)
        {
            //Delete old bom
            //Get PTC Ids of bom items to delete
            var deleteIds = itemsToDelete.Select(item => item.PtCloudId).ToList();
            _ = ptClient.ApiServicesAppPTBOMDeletebomDeleteAsync(null, deleteIds, false, null, ProgramAreaIdentifier, true, tenantId, authResult.UserId).Result;

            return new PtResult(true);
        }

        /// <summary>
        /// Reads the job's marks. The job products are read first, and a failure there aborts
        /// before any mark is read. With includeDeleted set, deleted marks are returned as well.
        /// </summary>
        public PtResult ReadMarks(PtJob job, List<PtMark> marks, bool includeDeleted = false)
        {   
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (marks == null) { marks = new List<PtMark>(); }

            //Load products into memory
            List<PtJobProduct> products = new List<PtJobProduct>();
            var result = this.ReadJobProducts(job, products);
            if (!result.Success)
            {
                return result;
            }

            try
            {
                EPTIsDeleted deleted = EPTIsDeleted.NotDeleted;
                if(includeDeleted) { deleted = EPTIsDeleted.All; }
                var ptMarks = Client.ApiServicesAppPtmarkGetmarkbyjobidsGetAsync(null, ECompositeSelType.AllMarks, deleted, new long[] { job.Id }, null).Result;
                foreach (var ptMark in ptMarks)
                {
                    // Each PtMark keeps the full service record in PtGetMarkData, which ExportMark
                    // sends back unchanged when it edits the mark.
                    PtMark mark = new PtMark
                    {
                        Id = ptMark.Id,
                        JobProductId = ptMark.JobProductId,
                        MarkNumber = ptMark.MarkNumber,
                        Code = ptMark.ProductCode,
                        PtGetMarkData = ptMark,
                        PieceCount = ptMark.RequiredPieces,
                        LengthStr = ptMark.StrConcreteLength,
                        WidthStr = ptMark.StrConcreteWidth,
                        Weight = (float)ptMark.ConcreteWeight,
                        Volume = (float)ptMark.ConcreteVolume,
                    };

                    marks.Add(mark);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_READMARKS: " + e, IFieldDefaults.IError); }

            // Reached only on success. The cache then refers to this same list object, so later
            // changes the caller makes to the list also show up in ExportMark's lookups.
            cachedMarks = marks;

            return new PtResult(true);
        }

        /// <summary>
        /// Finds every not-deleted mark with exactly this mark number across all active jobs.
        /// Unlike the job-based overload, it does not touch cachedMarks and does not fill the
        /// dimension fields.
        /// </summary>
        public PtResult ReadMarks(string markNumber, List<PtMark> marks)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (marks == null) { marks = new List<PtMark>(); }

            //The marks of that number in every job
            var jobs = new List<PtJob>();
            var result = this.ReadJobs(jobs);
            if (!result.Success)
            {
                return result;
            }

            try
            {
                var ptMarks = Client.ApiServicesAppPtmarkGetmarkbyjobidsGetAsync(null, ECompositeSelType.AllMarks, EPTIsDeleted.NotDeleted, jobs.Select(job => job.Id).ToArray(), null).Result;
                foreach (var ptMark in ptMarks.Where(ptMark => ptMark.MarkNumber == markNumber))
                {
                    PtMark mark = new PtMark
                    {
                        Id = ptMark.Id,
                        JobProductId = ptMark.JobProductId,
                        MarkNumber = ptMark.MarkNumber,
                        Code = ptMark.ProductCode,
                        PtGetMarkData = ptMark,
                    };

                    marks.Add(mark);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_READMARKS: " + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }


        /// <summary>
        /// Reads the job's active drawing revisions. A missing ByUserId becomes 0, a missing
        /// IssueDate becomes DateTime.MinValue, and the revision timestamp is stored in UTC.
        /// </summary>
        public PtResult ReadDrawingRevisions(PtJob job, List<PtDrawingRevision> drawingRevisions)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (drawingRevisions == null) { drawingRevisions = new List<PtDrawingRevision>(); }

            try
            {
                var drawingRevisionsFromPt = Client.ApiServicesAppPtdrawingrevisionGetdrawingrevisionGetAsync(EPTActiveState.Active, default, false, job.Id, null, tenantId, authResult.UserId).Result;
                foreach (var drawingRevision in drawingRevisionsFromPt)
                {
                    PtDrawingRevision rev = new PtDrawingRevision
                    {
                        Id = drawingRevision.Id,
                        SheetNum = drawingRevision.SheetNum,
                        RevisionNum = drawingRevision.RevisionNum,
                        ByUserId = drawingRevision.ByUserId.GetValueOrDefault(),
                        RevisionTimestamp = drawingRevision.RevisionTimestamp.UtcDateTime,
                        IssueDate = drawingRevision.IssueDate?.DateTime ?? DateTime.MinValue,
                        RevisionSequenceNo = drawingRevision.RevisionSequenceNo,
                        RevisionDescription = drawingRevision.RevisionDescription,
                        UserName = drawingRevision.UserName,
                        WorkStationName = drawingRevision.WorkStationName
                    };
                    drawingRevisions.Add(rev);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// Creates a drawing revision credited to the signed-in user, with the current UTC time as
        /// both its timestamp and its issue date. A null response from the service is reported as
        /// an incomplete creation.
        /// </summary>
        public PtResult WriteDrawingRevision(int drawingId, string sheetNum, string revisionNum, int revisionSeqNum, string description)
        {
            var programArea = ProgramAreaIdentifier;

            PTCreateOrEditDrawingRevisionDto? outDto;
            try
            {
                outDto = ptClient.ApiServicesAppPtdrawingrevisionCreateoreditdrawingrevisionPostAsync(new PTCreateOrEditDrawingRevisionDto
                {
                    ByUserId = authResult.UserId,
                    RevisionDescription = description,
                    RevisionNum = revisionNum,
                    RevisionSequenceNo = revisionSeqNum,
                    RevisionTimestamp = DateTimeOffset.UtcNow,
                    SheetNum = sheetNum,
                    TenantId = tenantId,
                    IsDeleted = false,
                    DrawingId = drawingId,
                    ProgramArea = programArea,
                    UserId = authResult.UserId,
                    CreatorUserId = authResult.UserId,
                    IssueDate = DateTimeOffset.UtcNow
                }).Result;
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            if (outDto != null)
            {
                return new PtResult(true);
            }

            return new PtResult(false, "drawing creation incomplete", IFieldDefaults.IError);
        }

        /// <summary>
        /// Maps every static data value the tenant query returns into a PtStaticDataValue and
        /// appends it to the list. ReadPours uses these to resolve pour type descriptions.
        /// </summary>
        public PtResult ReadStaticDataValues(List<PtStaticDataValue> staticDataValues)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (staticDataValues == null) { staticDataValues = new List<PtStaticDataValue>(); }

            try
            {
                var ptStaticDataValues = Client.ApiServicesAppPtstaticdatavalueGetGetAsync(-1, null, default, default, default, default, default, tenantId).Result;
                foreach (var ptStaticDataValue in ptStaticDataValues)
                {
                    PtStaticDataValue staticDataValue = new PtStaticDataValue
                    {
                        Id = ptStaticDataValue.Id,
                        StaticDataTypeId = ptStaticDataValue.StaticDataTypeID,
                        ValueName = ptStaticDataValue.ValueName,
                        ValueDescription = ptStaticDataValue.ValueDescription,
                        ValueChar = ptStaticDataValue.ValueChar,
                        ValueInt = ptStaticDataValue.ValueInt == 0 ? 0 : ptStaticDataValue.ValueInt,
                        ValueDecimal = ptStaticDataValue.ValueDecimal == 0 ? 0 : ptStaticDataValue.ValueDecimal,
                        ExtraName = ptStaticDataValue.ExtraName == string.Empty ? string.Empty : ptStaticDataValue.ExtraName,
                        ExtraDescription = ptStaticDataValue.ExtraDescription == string.Empty ? string.Empty : ptStaticDataValue.ExtraDescription,
                        ExtraChar = ptStaticDataValue.ExtraChar == string.Empty ? string.Empty : ptStaticDataValue.ExtraChar,
                        ExtraInt = ptStaticDataValue.ExtraInt == 0 ? 0 : ptStaticDataValue.ExtraInt,
                        ExtraDecimal = ptStaticDataValue.ExtraDecimal == 0 ? 0 : ptStaticDataValue.ExtraDecimal,
                        Active = ptStaticDataValue.Active
                    };
                    staticDataValues.Add(staticDataValue);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// Reads every static data type in any active state that is not deleted, copying each field
        /// into the model one to one.
        /// </summary>
        public PtResult ReadStaticDataTypes(List<PtStaticDataType> staticDataTypes)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (staticDataTypes == null) { staticDataTypes = new List<PtStaticDataType>(); }

            try
            {
                var ptStaticDataTypes = Client.ApiServicesAppPtstaticdatatypeGetGetAsync(EPTActiveState.All, default, EPTIsDeleted.NotDeleted).Result;
                foreach (var ptStaticDataType in ptStaticDataTypes)
                {
                    PtStaticDataType staticDataType = new PtStaticDataType
                    {
                        Id = ptStaticDataType.Id,
                        CreationTime = ptStaticDataType.CreationTime,
                        CreatorUserId = ptStaticDataType.CreatorUserId,
                        LastModificationTime = ptStaticDataType.LastModificationTime,
                        LastModifierUserId = ptStaticDataType.LastModifierUserId,
                        IsDeleted = ptStaticDataType.IsDeleted,
                        DeleterUserId = ptStaticDataType.DeleterUserId,
                        DeletionTime = ptStaticDataType.DeletionTime,
                        TenantId = ptStaticDataType.TenantId,
                        TypeName = ptStaticDataType.TypeName,
                        TypeDescription = ptStaticDataType.TypeDescription,
                        ValueNameAlias = ptStaticDataType.ValueNameAlias,
                        ValueDescriptionAlias = ptStaticDataType.ValueDescriptionAlias,
                        ExtraNameAlias = ptStaticDataType.ExtraNameAlias,
                        ExtraDescriptionAlias = ptStaticDataType.ExtraDescriptionAlias,
                        ValueCharAlias = ptStaticDataType.ValueCharAlias,
                        ValueIntAlias = ptStaticDataType.ValueIntAlias,
                        ValueDecimalAlias = ptStaticDataType.ValueDecimalAlias,
                        ExtraCharAlias = ptStaticDataType.ExtraCharAlias,
                        ExtraIntAlias = ptStaticDataType.ExtraIntAlias,
                        ExtraDecimalAlias = ptStaticDataType.ExtraDecimalAlias,
                        ExtraChar2Alias = ptStaticDataType.ExtraChar2Alias,
                        ExtraInt2Alias = ptStaticDataType.ExtraInt2Alias,
                        ExtraDecimal2Alias = ptStaticDataType.ExtraDecimal2Alias,
                        Active = ptStaticDataType.Active,
                        LastChanged = ptStaticDataType.LastChanged,
                        HasAudits = ptStaticDataType.HasAudits
                    };
                    staticDataTypes.Add(staticDataType);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// Reads the job's active drawings, each linked back to the job object passed in. Release
        /// and revision dates are converted to UTC only when present.
        /// </summary>
        public PtResult ReadDrawings(PtJob job, List<PtDrawing> drawings)
        {
            if (!IsConnected) { return new PtResult(false, "ERROR_NOTCONNECTED", IFieldDefaults.IError); }
            if (drawings == null) { drawings = new List<PtDrawing>(); }

            try
            {
                var ptDrawings = Client.ApiServicesAppPtdrawingGetdrawingGetAsync(EPTActiveState.Active, default, default, false, job.Id, null, tenantId, authResult.UserId).Result;
                foreach (var ptDrawing in ptDrawings)
                {
                    PtDrawing drawing = new PtDrawing
                    {
                        Id = ptDrawing.Id,
                        EntityType = ptDrawing.EntityType,
                        SheetSerialNum = ptDrawing.SheetSerialNum,
                        Job = job,
                        ProductCode = ptDrawing.ProductCode,
                    };
                    //Dates & times
                    if(ptDrawing.ReleaseDate != null)
                    {
                        drawing.ReleaseDate = ptDrawing.ReleaseDate.Value.UtcDateTime;
                    }

                    if(ptDrawing.RevisionDate != null)
                    {
                        drawing.RevisionDate = ptDrawing.RevisionDate.Value.UtcDateTime;
                    }

                    int revisionId = 0;
                    // The service sends RevisionId as text. Parsing failure, such as a null or
                    // non-numeric value, leaves RevisionID at 0.
                    int.TryParse(ptDrawing.RevisionId, out revisionId);
                    drawing.RevisionID = revisionId;

                    drawing.SheetSerialNum = ptDrawing.SheetSerialNum;
                    drawing.SheetNum = ptDrawing.SheetNum;
                    drawing.Description = ptDrawing.Description;

                    drawing.IssueStatus = ptDrawing.IssueStatus;

                    drawing.DrafterCheck = ptDrawing.DrafterCheck;

                    drawing.EngineerCheck = ptDrawing.EngineerCheck;

                    drawing.SealedBy = ptDrawing.SealedBy;
                    drawings.Add(drawing);
                }
            }
            catch (Exception e) { return new PtResult(false, "ERROR_CONNECT" + e, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// Finds the inventory master whose trimmed name equals parentName ignoring case, then
        /// reads BOM rows for the first such master. When no rows come back, the query is repeated
        /// with its fourth argument set to true.
        /// </summary>
        public PtResult ReadBOMData(PtJob job, string parentName, List<PtBOMItem> bomItems)
        {
            List<PTGetInventoryMasterDto> invMaster = new List<PTGetInventoryMasterDto>();
            // ReadInventoryMaster replaces invMaster through the ref parameter with only the exact
            // name matches.
            ReadInventoryMaster(0, parentName, ref invMaster);
            if (invMaster.Count == 0)
            {
                return new PtResult(false, "ERROR_GETINVMASTER: ", IFieldDefaults.IError);
            }

            List<PTGetBOMDto> bomList = Client.ApiServicesAppPTBOMGetbomGetAsync(EPTActiveState.Active, null, null, false, null, null, null, invMaster[0].Id, invMaster[0].Name, null, tenantId, authResult.UserId).Result.ToList();
            if(bomList.Count == 0)
            {
                bomList = Client.ApiServicesAppPTBOMGetbomGetAsync(EPTActiveState.Active, null, null, true, null, null, null, invMaster[0].Id, invMaster[0].Name, null, tenantId, authResult.UserId).Result.ToList();
            }
            
            if (bomList.Count < 1)
            {
                return new PtResult(false, $"ERROR_READBOM{invMaster[0].Id}", IFieldDefaults.IError);
            }
            else
            {
                foreach (var bom in bomList)
                {
                    PtBOMItem pteBOMItem = new PtBOMItem();
                    pteBOMItem.ItemName = bom.Item;
                    pteBOMItem.ParentName = bom.Parent;
                    pteBOMItem.PtCloudId = bom.Id;
                    pteBOMItem.NonBOMItem = bom.ItemNonBOM;
                    pteBOMItem.Quantity = (float)bom.Quantity;

                    bomItems.Add(pteBOMItem);
                }
                // The success message carries the parent name and the first row's ParentId, which
                // WriteBOMData parses. The IError level is passed even on success.
                return new PtResult(true, $"{parentName}:{bomList.First().ParentId}", IFieldDefaults.IError);
            }
        }

        /// <summary>
        /// Exports each mark in turn and keeps going after failures. Success is false if any export
        /// failed, and the message joins the non-empty failure messages with newlines. On full
        /// success the message is empty, so the new ids from ExportMark are not passed on.
        /// </summary>
        public PtResult ExportMarks(List<PtMark> marks)
        {
            PtResult errorList = new PtResult(true);
            errorList.Message = "";
            foreach (var mark in marks)
            {
                var result = ExportMark(mark);
                if (!result.Success)
                {
                    errorList.Success = false;

                    if (result.Message.Length > 0)
                    {
                        errorList.Message = errorList.Message + result.Message + System.Environment.NewLine;
                    }
                }
            }

            return errorList;
        }

        /// <summary>
        /// Creates a drawing on the service for the drawing's job, always with SheetSerialNum 0. An
        /// exception from Wait() arrives wrapped, and its message is returned as the failure text.
        /// </summary>
        public PtResult WriteDrawing(PtDrawing drawing)
        {
            string programArea = ProgramAreaIdentifier;
            var dto = new PTCreateOrEditDrawingDto
            {
                PtJobId = drawing.Job.Id,
                EntityTypeId = drawing.EntityTypeId,
                DrawingTypeWeightId = drawing.DrawingTypeWeightId,
                SheetNum = drawing.SheetNum,
                ProgramArea = programArea,
                TenantId = tenantId,
                UserId = authResult.UserId,
                CreatorUserId = authResult.UserId,
                SheetSerialNum = 0
            };

            try
            {
                Client.ApiServicesAppPtdrawingCreateoreditdrawingPostAsync(dto).Wait();
            }
            catch (Exception e) { return new PtResult(false, e.Message, IFieldDefaults.IError); }

            return new PtResult(true);
        }

        /// <summary>
        /// A mark with Id 0 is created from its local fields. Any other id edits the existing
        /// service mark, merging local values into the service's full record. On success the
        /// result's Message holds the id the service returned.
        /// </summary>
        public PtResult ExportMark(PtMark mark)
        {
            PtResult exportMarkResult = new PtResult(true);

            if (mark.Id == 0)
            {
                PTCreateOrEditMarkInput pteManualMark = new PTCreateOrEditMarkInput
                {
                    Id = mark.Id,
                    MarkNumber = mark.MarkNumber,
                    JobProductId = mark.JobProductId,
                    RequiredPieces = mark.PieceCount,
                    StrConcreteLength = mark.LengthStr,
                    StrEffectiveLength = mark.LengthStr,
                    StrConcreteWidth = mark.WidthStr,
                    StrEffectiveWidth = mark.WidthStr,
                    ConcreteWeight = mark.Weight,
                    ConcreteVolume = mark.Volume,
                    ProgramArea = ProgramAreaIdentifier
                };
                // ChildMarkId and UserCField1 are sent only when set, so a new mark does not carry
                // empty values for them.
                if (mark.ChildMarkId != 0)
                {
                    pteManualMark.ChildMarkId = mark.ChildMarkId;
                }
                if (!mark.PASet.IsNullOrEmpty())
                {
                    pteManualMark.UserCField1 = mark.PASet;
                }

                try
                {
                    // The id returned by the service becomes the message, so callers can learn a
                    // newly created mark's id.
                    var dtoOut = Client.ApiServicesAppPtmarkCreateoreditmarkPostAsync(pteManualMark);
                    dtoOut.Wait();
                    exportMarkResult.Message = dtoOut.Result.Id.ToString();
                }
                catch (Exception e) 
                {

                    exportMarkResult.Success = false;
                    exportMarkResult.Message =  mark.MarkNumber + ":ERROR_GETBACKID" + e.Message; }
            }
            else
            {
                // Prefers the record cached by the last ReadMarks(job) call. If the mark is not
                // there, it fetches the record by id, which gives the service's current state.
                PTGetMarkDto ptGetMarkDto = null;
                if (cachedMarks != null)
                {
                    var cachedMark = cachedMarks.FirstOrDefault(m => m.Id == mark.Id);
                    if (cachedMark != null) { ptGetMarkDto = cachedMark.PtGetMarkData; }
                }

                if (ptGetMarkDto == null)
                {
                    //Didn't succeed above so refresh with Dto
                    var markReg = new PTGetMarkByMarkIdsInput { MarkIds = new List<long>() };
                    markReg.MarkIds.Add(mark.Id);
                    ptGetMarkDto = Client.ApiServicesAppPtmarkGetmarkbymarkidsPostAsync(markReg).Result.FirstOrDefault();
                }

                if (ptGetMarkDto != null)
                {
                    // The edit sends back every service field unchanged except the ones taken from
                    // the local mark. Those are mark number, job product, child mark, required
                    // pieces, concrete length, width, weight, volume, and UserCField1 when PASet
                    // is set. IsReleased, ReadyToRelease and DesignInboxChg are always reset to 0.
                    PTCreateOrEditMarkInput pteMark = new PTCreateOrEditMarkInput
                    {
                        Id = ptGetMarkDto.Id,
                        ChildMarkId = mark.ChildMarkId,
                        JobProductId = mark.JobProductId,

                        DrawingId = ptGetMarkDto.DrawingId,
                        InventoryId = ptGetMarkDto.InventoryId,
                        MarkNumber = mark.MarkNumber,
                        BudgetPieces = ptGetMarkDto.BudgetPieces,
                        PlannedPieces = ptGetMarkDto.PlannedPieces,
                        ActualPieces = ptGetMarkDto.ActualPieces,
                        ScrappedPieces = ptGetMarkDto.ScrappedPieces,
                        RequiredPieces = mark.PieceCount,
                        RejectedPieces = ptGetMarkDto.RejectedPieces,
                        StrConcreteLength = mark.LengthStr,
                        StrConcreteWidth = mark.WidthStr,
                        StrEffectiveLength = ptGetMarkDto.StrEffectiveLength,
                        StrEffectiveWidth = ptGetMarkDto.StrEffectiveWidth,
                        ConcreteWeight = mark.Weight,
                        ConcreteVolume = mark.Volume,
                        PieceDetailBudgetHour = ptGetMarkDto.PieceDetailBudgetHour,
                        ProjectedProductionStartDate = ptGetMarkDto.ProjectedProductionStartDate,
                        ActualProductionStartDate = ptGetMarkDto.ActualProductionStartDate,
                        DrawingStatus = ptGetMarkDto.DrawingStatus,
                        ModelStatus = ptGetMarkDto.ModelStatus,
                        Comments = ptGetMarkDto.Comments,
                        EngineeringStatus = ptGetMarkDto.EngineeringStatus,
                        ProductionAssemblyById = ptGetMarkDto.ProductionAssemblyById,
                        DesignInboxId = ptGetMarkDto.DesignInboxId,
                        ConnectionDesignById = ptGetMarkDto.ConnectionDesignById,
                        CoordCommentsAndStatus = ptGetMarkDto.CoordCommentsAndStatus,
                        ErectionDiagram = ptGetMarkDto.ErectionDiagram,
                        Design = ptGetMarkDto.Design,
                        StWProductName = ptGetMarkDto.StWProductName,
                        IntegratedSystem = ptGetMarkDto.IntegratedSystem,
                        IsMaster = ptGetMarkDto.IsMaster,
                        YardWorkExists = ptGetMarkDto.YardWorkExists,
                        Laser = ptGetMarkDto.Laser,
                        CraneHrsOvrd = ptGetMarkDto.CraneHrsOvrd,
                        StWVolume = ptGetMarkDto.StWVolume,
                        ReqCoordDate = ptGetMarkDto.ReqCoordDate,
                        CoordCompleteDate = ptGetMarkDto.CoordCompleteDate,
                        ArchComplete = ptGetMarkDto.ArchComplete,
                        SpecialtyComplete = ptGetMarkDto.SpecialtyComplete,
                        ElectricalComplete = ptGetMarkDto.ElectricalComplete,
                        PlumbingComplete = ptGetMarkDto.PlumbingComplete,
                        MechanicalComplete = ptGetMarkDto.MechanicalComplete,
                        FireProtectionComplete = ptGetMarkDto.FireProtectionComplete,
                        CoordinatedById = ptGetMarkDto.CoordinatedById,
                        MasterRef = ptGetMarkDto.MasterRef,
                        UserCField1 = !mark.PASet.IsNullOrEmpty() ? mark.PASet : ptGetMarkDto.UserCField1,
                        UserCField2 = ptGetMarkDto.UserCField2,
                        UserCField3 = ptGetMarkDto.UserCField3,
                        UserCField4 = ptGetMarkDto.UserCField4,
                        UserCField5 = ptGetMarkDto.UserCField5,
                        UserCField6 = ptGetMarkDto.UserCField6,
                        UserCField7 = ptGetMarkDto.UserCField7,
                        UserCField8 = ptGetMarkDto.UserCField8,
                        UserCField9 = ptGetMarkDto.UserCField9,
                        UserCField10 = ptGetMarkDto.UserCField10,
                        UserCField11 = ptGetMarkDto.UserCField11,
                        UserCField12 = ptGetMarkDto.UserCField12,
                        UserCField13 = ptGetMarkDto.UserCField13,
                        UserCField14 = ptGetMarkDto.UserCField14,
                        UserCField15 = ptGetMarkDto.UserCField15,
                        UserCField16 = ptGetMarkDto.UserCField16,
                        UserIField1 = ptGetMarkDto.UserIField1,
                        UserIField2 = ptGetMarkDto.UserIField2,
                        UserIField3 = ptGetMarkDto.UserIField3,
                        UserIField4 = ptGetMarkDto.UserIField4,
                        UserIField5 = ptGetMarkDto.UserIField5,
                        UserIField6 = ptGetMarkDto.UserIField6,
                        UserIField7 = ptGetMarkDto.UserIField7,
                        UserIField8 = ptGetMarkDto.UserIField8,
                        UserIField9 = ptGetMarkDto.UserIField9,
                        UserIField10 = ptGetMarkDto.UserIField10,
                        UserDateField1 = ptGetMarkDto.UserDateField1,
                        UserDateField2 = ptGetMarkDto.UserDateField2,
                        UserDateField3 = ptGetMarkDto.UserDateField3,
                        UserDateField4 = ptGetMarkDto.UserDateField4,
                        UserDateField5 = ptGetMarkDto.UserDateField5,
                        UserDateField6 = ptGetMarkDto.UserDateField6,

                        UserDblField1 = ptGetMarkDto.UserDblField1,
                        UserDblField2 = ptGetMarkDto.UserDblField2,
                        UserDblField3 = ptGetMarkDto.UserDblField3,
                        UserDblField4 = ptGetMarkDto.UserDblField4,
                        UserDblField5 = ptGetMarkDto.UserDblField5,
                        UserDblField6 = ptGetMarkDto.UserDblField6,
                        UserDblField7 = ptGetMarkDto.UserDblField7,
                        UserDblField8 = ptGetMarkDto.UserDblField8,
                        UserDblField9 = ptGetMarkDto.UserDblField9,
                        UserDblField10 = ptGetMarkDto.UserDblField10,
                        DrafterId1 = ptGetMarkDto.DrafterId1,
                        DrafterId3 = ptGetMarkDto.DrafterId3,
                        DrafterId4 = ptGetMarkDto.DrafterId4,
                        DrafterCheckId = ptGetMarkDto.DrafterCheckId,
                        EngineerCheckId = ptGetMarkDto.EngineerCheckId,
                        CheckingId = ptGetMarkDto.CheckingId,
                        DrawnDate = ptGetMarkDto.DrawnDate,
                        ReleaseDate = ptGetMarkDto.ReleaseDate,
                        IsReleased = 0,
                        ReadyToRelease = 0,
                        DesignInboxChg = 0,
                        LastChanged = ptGetMarkDto.LastChanged,
                        DrawnById2 = ptGetMarkDto.DrawnById2,
                        ManagedById = ptGetMarkDto.ManagedById,
                        ModeledById2 = ptGetMarkDto.ModeledById2,
                        SealedById = ptGetMarkDto.SealedById,
                        ProgramArea = ProgramAreaIdentifier
                    };
                  
                    try
                    {
                        var dtoOut = Client.ApiServicesAppPtmarkCreateoreditmarkPostAsync(pteMark);
                        dtoOut.Wait();
                        exportMarkResult.Message = dtoOut.Result.Id.ToString();
                    }
                    catch (Exception e)
                    {
                        exportMarkResult.Success = false;
                        exportMarkResult.Message = mark.MarkNumber + ":ERROR_GETBACKID" + e.Message;
                    }
                }
                else
                {
                    // Without a service record the mark is not sent, and the failure message names
                    // the mark number.
                    exportMarkResult.Success = false;
                    exportMarkResult.Message = mark.MarkNumber + ":ERROR_MARKMASTER";
                }
            }

            return exportMarkResult;

        }

        /// <summary>
        /// Uploads a local file and attaches it to a mark in the given job. It resolves the file
        /// type from the extension, the document administration value and the mark, then posts the
        /// file. Failed lookups return ERROR_ results, while service exceptions propagate to the
        /// caller.
        /// </summary>
        public PtResult WriteFile(FileInfo fileToWrite, string ptUserName, long jobId, long markId)
        {
            if(fileToWrite == null || !fileToWrite.Exists) { return new PtResult(false, "ERROR_NOFILETOWRITE", IFieldDefaults.IError); }

            List<PTGetPTStaticDataTypeForViewDto> types = ptClient.ApiServicesAppPtstaticdatatypeGetGetAsync(EPTActiveState.Active, default, EPTIsDeleted.NotDeleted).Result.ToList();
            var docObjAdmin = types.FirstOrDefault(type => type.TypeName == CyteRelConstants.documentObjectAdmin);
            var fileType = types.FirstOrDefault(type => type.TypeName == CyteRelConstants.fileType);
            
            // The extension without its dot, in upper case, is compared with each file type
            // value's ValueDescription; for example "plan.pdf" looks for "PDF".
            var file = ptClient.ApiServicesAppPtstaticdatavalueGetGetAsync(1, default, 0, fileType.Id, fileType.TypeName, null, null, tenantId).Result.ToList().FirstOrDefault(file => file.ValueDescription==fileToWrite.Extension.Substring(1).ToUpper());
            
            if (file == null)
            {
                return new PtResult(false, "ERROR_FILETYPEINEXIST", IFieldDefaults.IError);
            }

            // The document administration value whose description is "XceleRAYtor" supplies the
            // parent object type id for the upload.
            var admin = ptClient.ApiServicesAppPtstaticdatavalueGetGetAsync(1, default, 0, docObjAdmin.Id, docObjAdmin.TypeName, null, null, tenantId).Result.ToList().FirstOrDefault(doa => doa.ValueDescription == "XceleRAYtor");
            // The target mark is the first one in the job whose DrawingId equals the markId
            // argument.
            var mark = ptClient.ApiServicesAppPtmarkGetmarkbyjobidsGetAsync(null, ECompositeSelType.AllMarks, EPTIsDeleted.NotDeleted, new long[] { jobId }, null).Result.ToList().FirstOrDefault(mark => mark.DrawingId == markId);
            if (mark == null)
            {
                return new PtResult(false, "ERROR_UPLOADMARKNOTEXIST", IFieldDefaults.IError);
            }

            // Waits on the upload. The mark's service id is the parent object, and
            // DefaultDataStore is the data store.
            HttpResponseMessage responseMessage = this.UploadFileAsync(fileToWrite, file.Id, tenantId, authResult.UserId, mark.Id, admin.Id, (long)DefaultDataStore, authResult.AccessToken).Result;

            if(responseMessage.IsSuccessStatusCode)
            {
                return new PtResult(true);
            }

            // Non-success responses are reported with status code, reason and file name, e.g.
            // "ERROR_POST404, Not Found, plan.pdf".
            return new PtResult(false, "ERROR_POST" + (int)responseMessage.StatusCode + ", " + responseMessage.ReasonPhrase + ", " + fileToWrite.Name, IFieldDefaults.IError);
        }
        /// <summary>
        /// Posts a multipart form to the DataAPI CreateOrEditDocumentObject endpoint, built on the
        /// service client's BaseUrl. It uses its own HttpClient carrying the given bearer token
        /// rather than the shared one.
        /// </summary>
        public async Task<HttpResponseMessage> UploadFileAsync(FileInfo fileToUpload,
                                                               long fileTypeId,
                                                               long tenantId,
                                                               long userId,
                                                               long parentObjectId,
                                                               long parentObjectTypeId,
                                                               long dataStoreId,
                                                               string authToken)
        {
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authToken);

                var form = new MultipartFormDataContent();

                // The file is opened read-only and closed only after the post completes, since the
                // stream content is read while the request is sent.
                FileStream fileReadStream = new FileStream(fileToUpload.FullName, FileMode.Open, FileAccess.Read);
                var file = new StreamContent(fileReadStream);
                // The part's content type comes from the extension through GetMimeType, so an
                // unknown extension is sent as application/octet-stream.
                file.Headers.ContentType = MediaTypeHeaderValue.Parse(GetMimeType(fileToUpload.Extension));
                file.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                {
                    Name = "files",
                    FileName = fileToUpload.Name,
                };

                // Each value goes under the form field name the endpoint reads. The dataStoreId
                // argument is sent under DocObjAdminid.
                form.Add(file, "File");
                form.Add(new StringContent(fileTypeId.ToString()), "FileExt");
                form.Add(new StringContent(fileToUpload.Name), "ObjectName");
                form.Add(new StringContent(tenantId.ToString()), "TenantId");
                form.Add(new StringContent(userId.ToString()), "UserId");
                form.Add(new StringContent(parentObjectId.ToString()), "ParentObjectId");
                form.Add(new StringContent(parentObjectTypeId.ToString()), "ParentObjectTypeId");
                form.Add(new StringContent(dataStoreId.ToString()), "DocObjAdminid");

                form.Add(new StringContent("RAYT"), "FileExt");

                var apiResponse = await client.PostAsync(ptClient.BaseUrl + "api/DataAPI/CreateOrEditDocumentObject", form);

                fileReadStream.Close();
                fileReadStream.Dispose();

                return apiResponse;
            }
        }

        /// <summary>
        /// Normalizes the extension to start with a dot and looks it up without regard to case.
        /// "pdf" becomes ".pdf" and maps to application/pdf, and an unlisted extension falls back
        /// to application/octet-stream. A null or empty extension throws ArgumentNullException.
        /// </summary>
        public static string GetMimeType(string fileExtension)
        {
            if (string.IsNullOrEmpty(fileExtension))
                throw new ArgumentNullException(nameof(fileExtension));

            if (!fileExtension.StartsWith("."))
                fileExtension = "." + fileExtension;

            if (_mimeTypeMappings.TryGetValue(fileExtension, out var mimeType))
            {
                return mimeType;
            }

            return "application/octet-stream"; // default binary type
        }
        /// <summary>
        /// Built with an ordinal ignore-case comparer, so ".PDF" and ".pdf" resolve to the same
        /// MIME type.
        /// </summary>
        private static readonly Dictionary<string, string> _mimeTypeMappings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".txt", "text/plain" },
            { ".css", "text/css" },
            { ".csv", "text/csv" },
            { ".htm", "text/html" },
            { ".html", "text/html" },
            { ".ics", "text/calendar" },
            { ".js", "text/javascript" },
            { ".xml", "text/xml" },
            { ".bmp", "image/bmp" },
            { ".gif", "image/gif" },
            { ".ico", "image/vnd.microsoft.icon" },
            { ".jpeg", "image/jpeg" },
            { ".jpg", "image/jpeg" },
            { ".png", "image/png" },
            { ".svg", "image/svg+xml" },
            { ".tif", "image/tiff" },
            { ".tiff", "image/tiff" },
            { ".wmv", "video/x-ms-wmv" },
            { ".aac", "audio/aac" },
            { ".midi", "audio/midi" },
            { ".mid", "audio/midi" },
            { ".mp3", "audio/mpeg" },
            { ".oga", "audio/ogg" },
            { ".opus", "audio/opus" },
            { ".wav", "audio/wav" },
            { ".weba", "audio/webm" },
            { ".mp4", "video/mp4" },
            { ".mpeg", "video/mpeg" },
            { ".webm", "video/webm" },
            { ".avi", "video/x-msvideo" },
            { ".flac", "audio/x-flac" },
            { ".mov", "video/quicktime" },
            { ".mkv", "video/x-matrovska" },
            { ".zip", "application/zip" },
            { ".rtf", "application/rtf" },
            { ".pdf", "application/pdf" },
            { ".doc", "application/msword" },
            { ".docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { ".xls", "application/vnd.ms-excel" },
            { ".xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { ".ppt", "application/vnd.ms-powerpoint" },
            { ".pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation" },
            { ".epub", "application/epub+zip" },
            { ".azw", "application/vnd.amazon.ebook" },
            { ".yrt", "text/plain" },
            { ".mbi", "text/plain" }
        };

        /// <summary>
        /// Searches active inventory masters by the trimmed name, then keeps only items whose
        /// trimmed name equals it ignoring case. For example, " Beam " matches "BEAM " but not
        /// "Beam 2". The list is replaced through ref, and the result is success even when nothing
        /// matched.
        /// </summary>
        public PtResult ReadInventoryMaster(long id, string name, ref List<PTGetInventoryMasterDto> items)
        {
            name = name.Trim();
            items = Client.ApiServicesAppPtinventorymasterGetinventorymasterGetAsync(EPTActiveState.Active, default, false, name, default, tenantId, default, authResult.UserId).Result.ToList();
            items.ForEach(item => item.Name = item.Name.Trim());
            items = items.Where(item => item.Name.ToLower() == name.ToLower()).ToList();

            return new PtResult(true);
        }

        /// <summary>
        /// Stamps the signed-in user and program area onto the caller's DTO before sending it, so
        /// the caller's object is changed. A null response from the service is reported as a
        /// failure.
        /// </summary>
        public PtResult WriteCreateInventoryMaster(PTCreateOrEditInventoryMasterDto item)
        {
            item.UserId = authResult.UserId;
            item.CreatorUserId = authResult.UserId;
            item.ProgramArea = ProgramAreaIdentifier;

            var result = Client.ApiServicesAppPtinventorymasterCreateoreditinventorymasterPostAsync(item).Result;
            if (result == null)
            {
                return new PtResult(false, "ERROR_WRITECREATEINVMASTER", IFieldDefaults.IError);
            }

            return new PtResult(true);
        }

        /// <summary>
        /// isDeleted null or false is sent as 0 and true as 1. The matching document objects come
        /// back through the out list, the result is always success, and service errors propagate to
        /// the caller.
        /// </summary>
        public PtResult ReadDocumentObjects(long? id, long? objectId, long? administrationId, bool? isDeleted, List<long> objectTypes, List<long> fileObjectTypes, List<long> jobIds, List<long> productIds, out List<PTDocumentObjectDto> foundObjects)
        {
            int intBool = 0;
            if (isDeleted != null && (bool)isDeleted) { intBool = 1; }

            var result = Client.ApiServicesAppPtdocumentobjectGetdocumentobjectGetAsync(fileObjectTypes, id, intBool, jobIds, objectTypes, productIds, administrationId, objectId, tenantId).Result.ToList();

            foundObjects = result;

            return new PtResult(true);
        }

        /// <summary>
        /// Deletes a single document object on behalf of the signed-in user. Exceptions are
        /// reported with their message, and a null service response counts as failure.
        /// </summary>
        public PtResult DeleteDocumentObject(long objectId)
        {
            PTDelDocumentObjectInput result;
            try
            {
                result = Client.ApiServicesAppPtdocumentobjectDeletedocumentobjectDeleteAsync(authResult.UserId, new long[] { objectId}, true, null, tenantId).Result;
            }
            catch (Exception e) { return new PtResult(false, "ERROR_DELETEDOCUMENTOBJECT" + e.Message, IFieldDefaults.IError); }


            if (result == null) { return new PtResult(false, "ERROR_DELETEDOCUMENTOBJECTSFAILED", IFieldDefaults.IError); }

            return new PtResult(true);
        }

        
        /// <summary>
        /// Clears ecs, then wraps each of the job's engineering confirmation records in a
        /// PtEngineeringConfirmation. Service errors propagate to the caller before the list is
        /// cleared.
        /// </summary>
        public PtResult ReadEngineeringConfirmations(List<PtEngineeringConfirmation> ecs, PtJob job)
        {
            List<PTEngineeringConfirmationDto> foundEngtnConfrms = Client.ApiServicesAppPtrepairsGetengineeringconfirmationGetAsync(null, null, null, 0, job.Id, tenantId, null).Result.ToList();

            ecs.Clear();
            foreach(var foundEngtnConfrm in foundEngtnConfrms)
            {
                PtEngineeringConfirmation ec = new PtEngineeringConfirmation();
                ec.PtCloudEngineeringConfirmationDto = foundEngtnConfrm;
                ecs.Add(ec);
            }

            return new PtResult(true);
        }
    }
}
