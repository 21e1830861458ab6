namespace DravoVia.Database
{
    // The shared core of the generated client (serializer settings, response reading, query values, errors) and the
    // (..., CancellationToken) overloads of the methods CyteRelCloudService calls. The generated pieces hold only the
    // short forms of those methods; their overloads here send the request through SendAsync.
    public partial class PtCloudClient
    {
        private static System.Lazy<Newtonsoft.Json.JsonSerializerSettings> _settings = new System.Lazy<Newtonsoft.Json.JsonSerializerSettings>(CreateSerializerSettings, true);

        protected struct ObjectResponseResult<T>
        {
            public ObjectResponseResult(T responseObject, string responseText)
            {
                this.Object = responseObject;
                this.Text = responseText;
            }

            public T Object { get; }

            public string Text { get; }
        }

        protected virtual async System.Threading.Tasks.Task<ObjectResponseResult<T>> ReadObjectResponseAsync<T>(System.Net.Http.HttpResponseMessage response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Threading.CancellationToken cancellationToken)
        {
            if (response == null || response.Content == null)
            {
                return new ObjectResponseResult<T>(default(T), string.Empty);
            }

            var responseText = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var typedBody = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(responseText, JsonSerializerSettings);
                return new ObjectResponseResult<T>(typedBody, responseText);
            }
            catch (Newtonsoft.Json.JsonException exception)
            {
                var message = "Could not deserialize the response body string as " + typeof(T).FullName + ".";
                throw new ApiException(message, (int)response.StatusCode, responseText, headers, exception);
            }
        }

        private string ConvertToString(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return "";
            }

            if (value is System.Enum)
            {
                return value.ToString();
            }
            else if (value is bool)
            {
                return System.Convert.ToString((bool)value, cultureInfo).ToLowerInvariant();
            }
            else if (value is byte[])
            {
                return System.Convert.ToBase64String((byte[])value);
            }
            else if (value is System.DateTimeOffset)
            {
                return ((System.DateTimeOffset)value).ToString("o", cultureInfo);
            }

            var result = System.Convert.ToString(value, cultureInfo);
            return result == null ? "" : result;
        }

        /// <summary>
        /// Sends one request: query holds name/value pairs (a null value is left out, a sequence gives one pair per
        /// item), body is sent as JSON. A 200 answer is read as T; any other status throws ApiException.
        /// </summary>
        private async System.Threading.Tasks.Task<T> SendAsync<T>(string method, string path, object[] query, object body, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            using (var request_ = new System.Net.Http.HttpRequestMessage())
            {
                if (body != null)
                {
                    var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                }
                request_.Method = new System.Net.Http.HttpMethod(method);
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append(path);
                urlBuilder_.Append('?');
                for (int i = 0; query != null && i + 1 < query.Length; i += 2)
                {
                    var name = System.Uri.EscapeDataString((string)query[i]);
                    if (query[i + 1] is System.Collections.IEnumerable items && !(query[i + 1] is string))
                    {
                        foreach (var item_ in items)
                            urlBuilder_.Append(name).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    else if (query[i + 1] != null)
                    {
                        urlBuilder_.Append(name).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(query[i + 1], System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                urlBuilder_.Length--;

                request_.RequestUri = new System.Uri(urlBuilder_.ToString(), System.UriKind.RelativeOrAbsolute);
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    var status_ = (int)response_.StatusCode;
                    if (status_ == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<T>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    response_.Dispose();
                }
            }
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPlantDto>> ApiServicesAppPtplantGetGetAsync(long? id, EPTIsDeleted isDeleted, int? tenantId)
        {
            return ApiServicesAppPtplantGetGetAsync(id, isDeleted, tenantId, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPourForViewDto>> ApiServicesAppPtpourGetpourGetAsync(System.Collections.Generic.IEnumerable<long> bedIds, System.Collections.Generic.IEnumerable<long> bedLocationIds, string bedNo, System.DateTimeOffset? fromDate, int? getAllPlanned, int? getCutPours, long? id, System.Collections.Generic.IEnumerable<long> ids, int? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> jobProductIds, long? markId, System.DateTimeOffset? planDate, System.Collections.Generic.IEnumerable<long> plantIds, int? pourNo, System.Collections.Generic.IEnumerable<long> productCodeIds, System.Collections.Generic.IEnumerable<long> productTypeIds, int? tenantId, System.DateTimeOffset? toDate)
        {
            return ApiServicesAppPtpourGetpourGetAsync(bedIds, bedLocationIds, bedNo, fromDate, getAllPlanned, getCutPours, id, ids, isDeleted, jobIds, jobProductIds, markId, planDate, plantIds, pourNo, productCodeIds, productTypeIds, tenantId, toDate, System.Threading.CancellationToken.None);
        }

        public virtual System.Threading.Tasks.Task<IsTenantAvailableOutput> ApiServicesAppAccountIstenantavailablePostAsync(IsTenantAvailableInput body, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<IsTenantAvailableOutput>("POST", "api/services/app/Account/IsTenantAvailable", null, body, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<PTGetAdministrationDto> ApiServicesAppPtadministrationGetadministrationGetAsync(System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<PTGetAdministrationDto>("GET", "api/services/app/PTAdministration/GetAdministration", null, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBedDto>> ApiServicesAppPtbedGetbedGetAsync(EPTActiveState activeState, System.Collections.Generic.IEnumerable<long> bedIds, long? bedLocationId, string bedNo, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> plantIds, System.Collections.Generic.IEnumerable<long> prodTypeIds, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetBedDto>>("GET", "api/services/app/PTBed/GetBed", new object[] { "activeState", activeState, "bedIds", bedIds, "bedLocationId", bedLocationId, "bedNo", bedNo, "id", id, "isDeleted", isDeleted, "plantIds", plantIds, "prodTypeIds", prodTypeIds, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditBOMDto> ApiServicesAppPTBOMCreateoreditbomPostAsync(PTCreateOrEditBOMDto body, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<PTCreateOrEditBOMDto>("POST", "api/services/app/PTBOM/CreateOrEditBOM", null, body, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<PTDelBOMInput> ApiServicesAppPTBOMDeletebomDeleteAsync(System.Nullable<long> id, System.Collections.Generic.IEnumerable<long> ids, System.Nullable<bool> isDeleted, System.Nullable<long> lastChanged, string programArea, System.Nullable<bool> removeFromDb, System.Nullable<int> tenantId, System.Nullable<long> userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<PTDelBOMInput>("DELETE", "api/services/app/PTBOM/DeleteBOM", new object[] { "id", id, "ids", ids, "isDeleted", isDeleted, "lastChanged", lastChanged, "programArea", programArea, "removeFromDb", removeFromDb, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBOMDto>> ApiServicesAppPTBOMGetbomGetAsync(EPTActiveState activeState, string bedNo, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<int> isDetailView, System.Nullable<int> level, System.Nullable<long> markId, System.Nullable<long> parentId, string parentName, System.Nullable<System.DateTimeOffset> planDate, System.Nullable<int> tenantId, System.Nullable<long> userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetBOMDto>>("GET", "api/services/app/PTBOM/GetBOM", new object[] { "activeState", activeState, "bedNo", bedNo, "id", id, "isDeleted", isDeleted, "isDetailView", isDetailView, "level", level, "markId", markId, "parentId", parentId, "parentName", parentName, "planDate", planDate, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<PTDelDocumentObjectInput> ApiServicesAppPtdocumentobjectDeletedocumentobjectDeleteAsync(long? editUserId, System.Collections.Generic.IEnumerable<long> ids, bool? removeFromDb, string repositoryFilenames, int? tenantId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<PTDelDocumentObjectInput>("DELETE", "api/services/app/PTDocumentObject/DeleteDocumentObject", new object[] { "editUserId", editUserId, "ids", ids, "removeFromDb", removeFromDb, "repositoryFilenames", repositoryFilenames, "tenantId", tenantId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDocumentObjectDto>> ApiServicesAppPtdocumentobjectGetdocumentobjectGetAsync(System.Collections.Generic.IEnumerable<long> fileObjectTypes, long? id, int? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> objectTypes, System.Collections.Generic.IEnumerable<long> productIds, long? pTDocumentObjectAdministrationId, long? pTObjectId, int? tenantId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTDocumentObjectDto>>("GET", "api/services/app/PTDocumentObject/GetDocumentObject", new object[] { "fileObjectTypes", fileObjectTypes, "id", id, "isDeleted", isDeleted, "jobIds", jobIds, "objectTypes", objectTypes, "productIds", productIds, "pTDocumentObjectAdministrationId", pTDocumentObjectAdministrationId, "pTObjectId", pTObjectId, "tenantId", tenantId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDocumentObjectAdministrationDto>> ApiServicesAppPtdocumentobjectadministrationGetdocumentobjectadministrationGetAsync(long? id, int? isDeleted, int? tenantId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTDocumentObjectAdministrationDto>>("GET", "api/services/app/PTDocumentObjectAdministration/GetDocumentObjectAdministration", new object[] { "id", id, "isDeleted", isDeleted, "tenantId", tenantId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditDrawingDto> ApiServicesAppPtdrawingCreateoreditdrawingPostAsync(PTCreateOrEditDrawingDto body, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<PTCreateOrEditDrawingDto>("POST", "api/services/app/PTDrawing/CreateOrEditDrawing", null, body, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetDrawingDto>> ApiServicesAppPtdrawingGetdrawingGetAsync(EPTActiveState activeState, long? entityTypeId, long? id, bool? isDeleted, long? pTJobId, string sheetNum, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetDrawingDto>>("GET", "api/services/app/PTDrawing/GetDrawing", new object[] { "activeState", activeState, "entityTypeId", entityTypeId, "id", id, "isDeleted", isDeleted, "pTJobId", pTJobId, "sheetNum", sheetNum, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditDrawingRevisionDto> ApiServicesAppPtdrawingrevisionCreateoreditdrawingrevisionPostAsync(PTCreateOrEditDrawingRevisionDto body, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<PTCreateOrEditDrawingRevisionDto>("POST", "api/services/app/PTDrawingRevision/CreateOrEditDrawingRevision", null, body, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDrawingRevisionDto>> ApiServicesAppPtdrawingrevisionGetdrawingrevisionGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, long? pTJobId, string sheetNum, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTDrawingRevisionDto>>("GET", "api/services/app/PTDrawingRevision/GetDrawingRevision", new object[] { "activeState", activeState, "id", id, "isDeleted", isDeleted, "pTJobId", pTJobId, "sheetNum", sheetNum, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTErectionPieceDto>> ApiServicesAppPterectionpieceGetGetAsync(EPTActiveState activeState, int? craneId, string currentSearchDate, long? id, bool? isDeleted, long? jobId, long? jobProductId, double? loadNo, System.Collections.Generic.IEnumerable<long> pieceIds, EPTErectionPieceType pieceType, long? plantId, int? searchDirection, EPTErectionPieceSearchOption searchOption, System.Collections.Generic.IEnumerable<int> selectedCranes, System.Collections.Generic.IEnumerable<long> selectedJobProducts, System.Collections.Generic.IEnumerable<long> selectedJobs, System.Collections.Generic.IEnumerable<long> selectedPlants, System.Collections.Generic.IEnumerable<double> selectedZones, EPTErectionPieceSelectType selectType, bool? showUnplanned, EPTErectionPieceStartOption startOption, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTErectionPieceDto>>("GET", "api/services/app/PTErectionPiece/Get", new object[] { "activeState", activeState, "craneId", craneId, "currentSearchDate", currentSearchDate, "id", id, "isDeleted", isDeleted, "jobId", jobId, "jobProductId", jobProductId, "loadNo", loadNo, "pieceIds", pieceIds, "pieceType", pieceType, "plantId", plantId, "searchDirection", searchDirection, "searchOption", searchOption, "selectedCranes", selectedCranes, "selectedJobProducts", selectedJobProducts, "selectedJobs", selectedJobs, "selectedPlants", selectedPlants, "selectedZones", selectedZones, "selectType", selectType, "showUnplanned", showUnplanned, "startOption", startOption, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditInventoryMasterDto> ApiServicesAppPtinventorymasterCreateoreditinventorymasterPostAsync(PTCreateOrEditInventoryMasterDto body, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<PTCreateOrEditInventoryMasterDto>("POST", "api/services/app/PTInventoryMaster/CreateOrEditInventoryMaster", null, body, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetInventoryMasterDto>> ApiServicesAppPtinventorymasterGetinventorymasterGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, string name, long? plantId, int? tenantId, long? typeId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetInventoryMasterDto>>("GET", "api/services/app/PTInventoryMaster/GetInventoryMaster", new object[] { "activeState", activeState, "id", id, "isDeleted", isDeleted, "name", name, "plantId", plantId, "tenantId", tenantId, "typeId", typeId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTJobDto>> ApiServicesAppPtjobGetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, string number, long? plantId, string projectLink, EPTJobSelectType selectType, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTJobDto>>("GET", "api/services/app/PTJob/Get", new object[] { "activeState", activeState, "id", id, "isDeleted", isDeleted, "number", number, "plantId", plantId, "projectLink", projectLink, "selectType", selectType, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTJobProductMasterDto>> ApiServicesAppPtjobproductmasterGetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, string pTBedNo, long? pTCraneId, long? pTPlantId, long? pTProductMasterId, EProductMarkSelectType selType, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTJobProductMasterDto>>("GET", "api/services/app/PTJobProductMaster/Get", new object[] { "activeState", activeState, "id", id, "isDeleted", isDeleted, "jobIds", jobIds, "pTBedNo", pTBedNo, "pTCraneId", pTCraneId, "pTPlantId", pTPlantId, "pTProductMasterId", pTProductMasterId, "selType", selType, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto>> ApiServicesAppPtmanufacturingpiecelistGetmanufacturingpiecelistGetAsync(EPTActiveState activeState, string bedNo, string control, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> markIds, System.DateTimeOffset? planDate, System.Collections.Generic.IEnumerable<long> plantIds, System.Collections.Generic.IEnumerable<long> pourIds, System.Collections.Generic.IEnumerable<long> productIds, EMPLSelectType selectType, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto>>("GET", "api/services/app/PTManufacturingPieceList/GetManufacturingPieceList", new object[] { "activeState", activeState, "bedNo", bedNo, "control", control, "id", id, "isDeleted", isDeleted, "jobIds", jobIds, "markIds", markIds, "planDate", planDate, "plantIds", plantIds, "pourIds", pourIds, "productIds", productIds, "selectType", selectType, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<PTCreateOrEditMarkDto> ApiServicesAppPtmarkCreateoreditmarkPostAsync(PTCreateOrEditMarkInput body, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<PTCreateOrEditMarkDto>("POST", "api/services/app/PTMark/CreateOrEditMark", null, body, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbymarkidsPostAsync(PTGetMarkByMarkIdsInput body, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetMarkDto>>("POST", "api/services/app/PTMark/GetMarkByMarkIds", null, body, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetMarkDto>> ApiServicesAppPtmarkGetmarkbyjobidsGetAsync(System.Collections.Generic.IEnumerable<long> addMarkIds, ECompositeSelType compositeSelType, EPTIsDeleted isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Nullable<bool> noABOM, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetMarkDto>>("GET", "api/services/app/PTMark/GetMarkByJobIds", new object[] { "addMarkIds", addMarkIds, "compositeSelType", compositeSelType, "isDeleted", isDeleted, "jobIds", jobIds, "noABOM", noABOM }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetProductMasterDto>> ApiServicesAppPtproductmasterGetproductmasterGetAsync(EPTActiveState activeState, System.Collections.Generic.IEnumerable<long> entityTypeIds, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> plantIds, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetProductMasterDto>>("GET", "api/services/app/PTProductMaster/GetProductMaster", new object[] { "activeState", activeState, "entityTypeIds", entityTypeIds, "id", id, "isDeleted", isDeleted, "jobIds", jobIds, "plantIds", plantIds, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTEngineeringConfirmationDto>> ApiServicesAppPtrepairsGetengineeringconfirmationGetAsync(long? engineerId, long? id, long? inspectorId, int? isDeleted, long? jobId, int? tenantId, long? typeId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTEngineeringConfirmationDto>>("GET", "api/services/app/PTRepairs/GetEngineeringConfirmation", new object[] { "engineerId", engineerId, "id", id, "inspectorId", inspectorId, "isDeleted", isDeleted, "jobId", jobId, "tenantId", tenantId, "typeId", typeId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTStaticDataTypeForViewDto>> ApiServicesAppPtstaticdatatypeGetGetAsync(EPTActiveState activeState, long? id, EPTIsDeleted isDeleted, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetPTStaticDataTypeForViewDto>>("GET", "api/services/app/PTStaticDataType/Get", new object[] { "activeState", activeState, "id", id, "isDeleted", isDeleted }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPTStaticDataValueForViewDto>> ApiServicesAppPtstaticdatavalueGetGetAsync(int? active, long? id, int? isDeleted, long? staticDataTypeId, string staticDataTypeName, string staticDataValueName, string staticValueDescription, int? tenantId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetPTStaticDataValueForViewDto>>("GET", "api/services/app/PTStaticDataValue/Get", new object[] { "active", active, "id", id, "isDeleted", isDeleted, "staticDataTypeId", staticDataTypeId, "staticDataTypeName", staticDataTypeName, "staticDataValueName", staticDataValueName, "staticValueDescription", staticValueDescription, "tenantId", tenantId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<AuthenticateResultModel> ApiTokenauthAuthenticatePostAsync(AuthenticateModel body, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<AuthenticateResultModel>("POST", "api/TokenAuth/Authenticate", null, body, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task ApiTokenauthLogoutGetAsync(System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<object>("GET", "api/TokenAuth/LogOut", null, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<PagedResultDtoOfUserListDto> ApiServicesAppUserGetusersPostAsync(GetUsersInput body, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<PagedResultDtoOfUserListDto>("POST", "api/services/app/User/GetUsers", null, body, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserListDto>> ApiServicesAppUserGetusersplusGetAsync(EPTActiveState activeState, System.Nullable<long> id, System.Nullable<bool> isDeleted, System.Nullable<int> tenantId, System.Nullable<long> userId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<UserListDto>>("GET", "api/services/app/User/GetUsersPlus", new object[] { "activeState", activeState, "id", id, "isDeleted", isDeleted, "tenantId", tenantId, "userId", userId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPlantDto>> ApiServicesAppPtplantGetGetAsync(long? id, EPTIsDeleted isDeleted, int? tenantId, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetPlantDto>>("GET", "api/services/app/PTPlant/Get", new object[] { "id", id, "isDeleted", isDeleted, "tenantId", tenantId }, null, cancellationToken);
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPourForViewDto>> ApiServicesAppPtpourGetpourGetAsync(System.Collections.Generic.IEnumerable<long> bedIds, System.Collections.Generic.IEnumerable<long> bedLocationIds, string bedNo, System.DateTimeOffset? fromDate, int? getAllPlanned, int? getCutPours, long? id, System.Collections.Generic.IEnumerable<long> ids, int? isDeleted, System.Collections.Generic.IEnumerable<long> jobIds, System.Collections.Generic.IEnumerable<long> jobProductIds, long? markId, System.DateTimeOffset? planDate, System.Collections.Generic.IEnumerable<long> plantIds, int? pourNo, System.Collections.Generic.IEnumerable<long> productCodeIds, System.Collections.Generic.IEnumerable<long> productTypeIds, int? tenantId, System.DateTimeOffset? toDate, System.Threading.CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<PTGetPourForViewDto>>("GET", "api/services/app/PTPour/GetPour", new object[] { "bedIds", bedIds, "bedLocationIds", bedLocationIds, "bedNo", bedNo, "fromDate", fromDate, "getAllPlanned", getAllPlanned, "getCutPours", getCutPours, "id", id, "ids", ids, "isDeleted", isDeleted, "jobIds", jobIds, "jobProductIds", jobProductIds, "markId", markId, "planDate", planDate, "plantIds", plantIds, "pourNo", pourNo, "productCodeIds", productCodeIds, "productTypeIds", productTypeIds, "tenantId", tenantId, "toDate", toDate }, null, cancellationToken);
        }
    }

    public partial class ApiException : System.Exception
    {
        public int StatusCode { get; private set; }

        public string Response { get; private set; }

        public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> Headers { get; private set; }

        public ApiException(string message, int statusCode, string response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Exception innerException)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + ((response == null) ? "(null)" : response.Substring(0, response.Length >= 512 ? 512 : response.Length)), innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;
        }

        public override string ToString()
        {
            return string.Format("HTTP Response: \n\n{0}\n\n{1}", Response, base.ToString());
        }
    }
}
