using System.CodeDom.Compiler;
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        public virtual async Task<System.Collections.Generic.ICollection<PTBSWEIGHLISTDETAILDto>> ApiServicesAppPttestingGettestptbsweighlistdetailGetAsync(System.Threading.CancellationToken cancellationToken)
        {
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync("api/services/app/PtTesting/GettestptbsweighlistdetailGet").ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTBSWEIGHLISTDETAILDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        public virtual Task<System.Collections.Generic.ICollection<PTSpireonLandmarkDto>> ApiServicesAppPttestingGettestptspireonlandmarkGetAsync()
        {
            return ApiServicesAppPttestingGettestptspireonlandmarkGetAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual async Task<System.Collections.Generic.ICollection<PTSpireonLandmarkDto>> ApiServicesAppPttestingGettestptspireonlandmarkGetAsync(System.Threading.CancellationToken cancellationToken)
        {
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync("api/services/app/PtTesting/GettestptspireonlandmarkGet").ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTSpireonLandmarkDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        public virtual Task<System.Collections.Generic.ICollection<PTSpireonLandmarkLocationDto>> ApiServicesAppPttestingGettestptspireonlandmarklocationGetAsync()
        {
            return ApiServicesAppPttestingGettestptspireonlandmarklocationGetAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual async Task<System.Collections.Generic.ICollection<PTSpireonLandmarkLocationDto>> ApiServicesAppPttestingGettestptspireonlandmarklocationGetAsync(System.Threading.CancellationToken cancellationToken)
        {
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync("api/services/app/PtTesting/GettestptspireonlandmarklocationGet").ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTSpireonLandmarkLocationDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        public virtual Task<System.Collections.Generic.ICollection<PTSpireonTrailerDto>> ApiServicesAppPttestingGettestptspireontrailerGetAsync()
        {
            return ApiServicesAppPttestingGettestptspireontrailerGetAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual async Task<System.Collections.Generic.ICollection<PTSpireonTrailerDto>> ApiServicesAppPttestingGettestptspireontrailerGetAsync(System.Threading.CancellationToken cancellationToken)
        {
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync("api/services/app/PtTesting/GettestptspireontrailerGet").ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTSpireonTrailerDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        public virtual Task<System.Collections.Generic.ICollection<PTSpireonTrailerLocationDto>> ApiServicesAppPttestingGettestptspireontrailerlocationGetAsync()
        {
            return ApiServicesAppPttestingGettestptspireontrailerlocationGetAsync(System.Threading.CancellationToken.None);
        }
        
        public virtual async Task<System.Collections.Generic.ICollection<PTSpireonTrailerLocationDto>> ApiServicesAppPttestingGettestptspireontrailerlocationGetAsync(System.Threading.CancellationToken cancellationToken)
        {
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync("api/services/app/PtTesting/GettestptspireontrailerlocationGet").ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTSpireonTrailerLocationDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Testing Api
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<System.Collections.Generic.ICollection<PTOnePiecePourDto>> ApiServicesAppPttestingGetplannedonepiecepourGetAsync(long? tenantId)
        {
            return ApiServicesAppPttestingGetplannedonepiecepourGetAsync(tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Testing Api
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<System.Collections.Generic.ICollection<PTOnePiecePourDto>> ApiServicesAppPttestingGetplannedonepiecepourGetAsync(long? tenantId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTesting/GetplannedonepiecepourGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("tenantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync(url_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTOnePiecePourDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Loading trailer default
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<PTGetTrailerDto> ApiServicesAppPttrailerGetdefaultsGetAsync()
        {
            return ApiServicesAppPttrailerGetdefaultsGetAsync(System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Loading trailer default
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<PTGetTrailerDto> ApiServicesAppPttrailerGetdefaultsGetAsync(System.Threading.CancellationToken cancellationToken)
        {
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync("api/services/app/PtTrailer/GetdefaultsGet").ConfigureAwait(false);
            return await ReadObjectResponseAsync<PTGetTrailerDto>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Loading trailers from db
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<System.Collections.Generic.ICollection<PTGetTrailerDto>> ApiServicesAppPttrailerGetpttrailerGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, long? plantId, int? tenantId, string trailerNumber, long? userId)
        {
            return ApiServicesAppPttrailerGetpttrailerGetAsync(activeState, id, isDeleted, plantId, tenantId, trailerNumber, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Loading trailers from db
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<System.Collections.Generic.ICollection<PTGetTrailerDto>> ApiServicesAppPttrailerGetpttrailerGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, long? plantId, int? tenantId, string trailerNumber, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/GetpttrailerGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("ActiveState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("id")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("isDeleted")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isDeleted, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("plantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("tenantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("trailerNumber")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(trailerNumber, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("userId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync(url_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTGetTrailerDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Updating & Inserting trailer
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<PTCreateOrEditTrailerDto> ApiServicesAppPttrailerCreateoredittrailerPostAsync(PTCreateOrEditTrailerDto body)
        {
            return ApiServicesAppPttrailerCreateoredittrailerPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Updating & Inserting trailer
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<PTCreateOrEditTrailerDto> ApiServicesAppPttrailerCreateoredittrailerPostAsync(PTCreateOrEditTrailerDto body, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/CreateoredittrailerPost");
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var content_ = new StringContent(JsonConvert.SerializeObject(body, _instanceManager._httpClient.JsonSerializerSettings));
            content_.Headers.ContentType!.MediaType = "application/json-patch+json";
            var client_ = await _instanceManager._httpClient.HttpClient.PostAsync(url_, content_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<PTCreateOrEditTrailerDto>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Updating the dynafleettrailer sync indicators
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<PTEditSyncTrailerDto> ApiServicesAppPttrailerSynctrailerPostAsync(PTEditSyncTrailerDto body)
        {
            return ApiServicesAppPttrailerSynctrailerPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Updating the dynafleettrailer sync indicators
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<PTEditSyncTrailerDto> ApiServicesAppPttrailerSynctrailerPostAsync(PTEditSyncTrailerDto body, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/SynctrailerPost");
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var content_ = new StringContent(JsonConvert.SerializeObject(body, _instanceManager._httpClient.JsonSerializerSettings));
            content_.Headers.ContentType!.MediaType = "application/json-patch+json";
            var client_ = await _instanceManager._httpClient.HttpClient.PostAsync(url_, content_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<PTEditSyncTrailerDto>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for delete a trailer with defined id
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task ApiServicesAppPttrailerDeletepttrailerDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
        {
            return ApiServicesAppPttrailerDeletepttrailerDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for delete a trailer with defined id
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task ApiServicesAppPttrailerDeletepttrailerDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/DeletepttrailerDelete");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("id")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            if (ids != null)
            {
                foreach (var item_ in ids) { urlBuilder_.Append(System.Uri.EscapeDataString("ids")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&'); }
            }
            urlBuilder_.Append(System.Uri.EscapeDataString("isDeleted")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isDeleted, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("lastChanged")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(lastChanged, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("removeFromDb")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(removeFromDb, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("tenantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("userId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.DeleteAsync(url_).ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Loading trailer number and plants filters
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<PTGetTrailersTrailerNumbersAndPlantsFilter> ApiServicesAppPttrailerGetpttrailersplanttrailersnumberfiltersGetAsync(EPTActiveState activeState, bool? isDeleted, long? plantId, int? tenantId, long? userId)
        {
            return ApiServicesAppPttrailerGetpttrailersplanttrailersnumberfiltersGetAsync(activeState, isDeleted, plantId, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Loading trailer number and plants filters
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<PTGetTrailersTrailerNumbersAndPlantsFilter> ApiServicesAppPttrailerGetpttrailersplanttrailersnumberfiltersGetAsync(EPTActiveState activeState, bool? isDeleted, long? plantId, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/GetpttrailersplanttrailersnumberfiltersGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("ActiveState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("isDeleted")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isDeleted, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("plantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("tenantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("userId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync(url_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<PTGetTrailersTrailerNumbersAndPlantsFilter>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Loading trailer display info of a plustrailer
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<System.Collections.Generic.ICollection<PTTrailerDisplayInfoDto>> ApiServicesAppPttrailerGetdisplayinfoplustrailerGetAsync(EPTActiveState activeState, bool? excludeInactive, bool? isDeleted, long? plantId, long? plusTrailerId, long? stateId, string stateName, int? tenantId, string trailer, long? userId)
        {
            return ApiServicesAppPttrailerGetdisplayinfoplustrailerGetAsync(activeState, excludeInactive, isDeleted, plantId, plusTrailerId, stateId, stateName, tenantId, trailer, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Loading trailer display info of a plustrailer
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<System.Collections.Generic.ICollection<PTTrailerDisplayInfoDto>> ApiServicesAppPttrailerGetdisplayinfoplustrailerGetAsync(EPTActiveState activeState, bool? excludeInactive, bool? isDeleted, long? plantId, long? plusTrailerId, long? stateId, string stateName, int? tenantId, string trailer, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/GetdisplayinfoplustrailerGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("ActiveState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("excludeInactive")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(excludeInactive, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("isDeleted")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isDeleted, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("plantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("plusTrailerId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plusTrailerId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("stateId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(stateId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("stateName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(stateName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("tenantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("trailer")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(trailer, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("userId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync(url_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTTrailerDisplayInfoDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Loading trailer sync details
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<System.Collections.Generic.ICollection<PTTrailerSyncDetailDto>> ApiServicesAppPttrailerGettrailersyncdetailGetAsync(EPTActiveState activeState, bool? isDeleted, long? plantId, long? stateId, string stateName, int? tenantId, long? userId)
        {
            return ApiServicesAppPttrailerGettrailersyncdetailGetAsync(activeState, isDeleted, plantId, stateId, stateName, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Loading trailer sync details
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<System.Collections.Generic.ICollection<PTTrailerSyncDetailDto>> ApiServicesAppPttrailerGettrailersyncdetailGetAsync(EPTActiveState activeState, bool? isDeleted, long? plantId, long? stateId, string stateName, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/GettrailersyncdetailGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("ActiveState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("isDeleted")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isDeleted, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("plantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("stateId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(stateId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("stateName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(stateName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("tenantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("userId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync(url_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTTrailerSyncDetailDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Importing dynafleettrailer data into plustrailer DB
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<PTImportTrailerDto> ApiServicesAppPttrailerImportPostAsync(PTImportTrailerDto body)
        {
            return ApiServicesAppPttrailerImportPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Importing dynafleettrailer data into plustrailer DB
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<PTImportTrailerDto> ApiServicesAppPttrailerImportPostAsync(PTImportTrailerDto body, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/ImportPost");
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var content_ = new StringContent(JsonConvert.SerializeObject(body, _instanceManager._httpClient.JsonSerializerSettings));
            content_.Headers.ContentType!.MediaType = "application/json-patch+json";
            var client_ = await _instanceManager._httpClient.HttpClient.PostAsync(url_, content_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<PTImportTrailerDto>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Getting trailer audit record
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<System.Collections.Generic.ICollection<PTGetTrailerAuditDto>> ApiServicesAppPttrailerGettrailerauditGetAsync(long? trailerId)
        {
            return ApiServicesAppPttrailerGettrailerauditGetAsync(trailerId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Getting trailer audit record
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<System.Collections.Generic.ICollection<PTGetTrailerAuditDto>> ApiServicesAppPttrailerGettrailerauditGetAsync(long? trailerId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/GettrailerauditGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("trailerId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(trailerId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync(url_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTGetTrailerAuditDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used for Loading trailers for Filtering with find trailer widget
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<System.Collections.Generic.ICollection<PTGetTrailerLocationDetailsForFindTrailerWidgetDto>> ApiServicesAppPttrailerGetpttrailerlocationdetailsforfindtrailerwidgetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, int? tenantId, long? userId)
        {
            return ApiServicesAppPttrailerGetpttrailerlocationdetailsforfindtrailerwidgetGetAsync(activeState, id, isDeleted, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used for Loading trailers for Filtering with find trailer widget
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<System.Collections.Generic.ICollection<PTGetTrailerLocationDetailsForFindTrailerWidgetDto>> ApiServicesAppPttrailerGetpttrailerlocationdetailsforfindtrailerwidgetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtTrailer/GetpttrailerlocationdetailsforfindtrailerwidgetGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("ActiveState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("id")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("isDeleted")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isDeleted, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("tenantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("userId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync(url_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTGetTrailerLocationDetailsForFindTrailerWidgetDto>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// Get the user custom form setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<PTNAVCustomFormRowsDto> ApiServicesAppPtusersettingsGetusercustomformGetAsync(string formName, string settingName, int? tenantId, long? userId)
        {
            return ApiServicesAppPtusersettingsGetusercustomformGetAsync(formName, settingName, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get the user custom form setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<PTNAVCustomFormRowsDto> ApiServicesAppPtusersettingsGetusercustomformGetAsync(string formName, string settingName, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtUserSettings/GetusercustomformGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("FormName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(formName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("SettingName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(settingName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("TenantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("UserId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync(url_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<PTNAVCustomFormRowsDto>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// This method is used to Reset the user custom form
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task ApiServicesAppPtusersettingsResetusercustomformPostAsync(PTNAVCustomFormInput body)
        {
            return ApiServicesAppPtusersettingsResetusercustomformPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This method is used to Reset the user custom form
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task ApiServicesAppPtusersettingsResetusercustomformPostAsync(PTNAVCustomFormInput body, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtUserSettings/ResetusercustomformPost");
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var content_ = new StringContent(JsonConvert.SerializeObject(body, _instanceManager._httpClient.JsonSerializerSettings));
            content_.Headers.ContentType!.MediaType = "application/json-patch+json";
            var client_ = await _instanceManager._httpClient.HttpClient.PostAsync(url_, content_).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the user setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<System.Collections.Generic.ICollection<PTUserSetting>> ApiServicesAppPtusersettingsGetptusersettingsGetAsync(System.Collections.Generic.IEnumerable<PTUserSetting> settings)
        {
            return ApiServicesAppPtusersettingsGetptusersettingsGetAsync(settings, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get the user setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<System.Collections.Generic.ICollection<PTUserSetting>> ApiServicesAppPtusersettingsGetptusersettingsGetAsync(System.Collections.Generic.IEnumerable<PTUserSetting> settings, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtUserSettings/GetptusersettingsGet");
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var content_ = new StringContent(JsonConvert.SerializeObject(settings, _instanceManager._httpClient.JsonSerializerSettings));
            content_.Headers.ContentType!.MediaType = "application/json-patch+json";
            var client_ = await _instanceManager._httpClient.HttpClient.SendAsync(new System.Net.Http.HttpRequestMessage(content_.Headers.ContentLength == 0 ? new System.Net.Http.HttpMethod("GET") : new System.Net.Http.HttpMethod("POST"), url_) { Content = content_ }).ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTUserSetting>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// Get the user custom form setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<PTNAVCustomFormColumnsUserSettings> ApiServicesAppPtusersettingsGetusercustomformusersettingsGetAsync(string customFormName, string formName, string settingName, System.Collections.Generic.IEnumerable<PTUserSetting> settings, int? tenantId, long? userId)
        {
            return ApiServicesAppPtusersettingsGetusercustomformusersettingsGetAsync(customFormName, formName, settingName, settings, tenantId, userId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get the user custom form setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<PTNAVCustomFormColumnsUserSettings> ApiServicesAppPtusersettingsGetusercustomformusersettingsGetAsync(string customFormName, string formName, string settingName, System.Collections.Generic.IEnumerable<PTUserSetting> settings, int? tenantId, long? userId, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtUserSettings/GetusercustomformusersettingsGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("CustomFormName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(customFormName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("FormName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(formName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("SettingName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(settingName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("TenantId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Append(System.Uri.EscapeDataString("UserId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var content_ = new StringContent(JsonConvert.SerializeObject(settings, _instanceManager._httpClient.JsonSerializerSettings));
            content_.Headers.ContentType!.MediaType = "application/json-patch+json";
            var client_ = await _instanceManager._httpClient.HttpClient.SendAsync(new System.Net.Http.HttpRequestMessage(content_.Headers.ContentLength == 0 ? new System.Net.Http.HttpMethod("GET") : new System.Net.Http.HttpMethod("POST"), url_) { Content = content_ }).ConfigureAwait(false);
            return await ReadObjectResponseAsync<PTNAVCustomFormColumnsUserSettings>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// Get the user setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<string> ApiServicesAppPtusersettingsGetusersettingGetAsync(string settingName)
        {
            return ApiServicesAppPtusersettingsGetusersettingGetAsync(settingName, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get the user setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<string> ApiServicesAppPtusersettingsGetusersettingGetAsync(string settingName, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtUserSettings/GetusersettingGet");
            urlBuilder_.Append('?');
            urlBuilder_.Append(System.Uri.EscapeDataString("settingName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(settingName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            urlBuilder_.Length--;
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var client_ = await _instanceManager._httpClient.HttpClient.GetAsync(url_).ConfigureAwait(false);
            return await ReadObjectResponseAsync<string>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// Get the user setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task<System.Collections.Generic.ICollection<string>> ApiServicesAppPtusersettingsGetusersettingsGetAsync(System.Collections.Generic.IEnumerable<string> settings)
        {
            return ApiServicesAppPtusersettingsGetusersettingsGetAsync(settings, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get the user setting as a json string.
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task<System.Collections.Generic.ICollection<string>> ApiServicesAppPtusersettingsGetusersettingsGetAsync(System.Collections.Generic.IEnumerable<string> settings, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtUserSettings/GetusersettingsGet");
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var content_ = new StringContent(JsonConvert.SerializeObject(settings, _instanceManager._httpClient.JsonSerializerSettings));
            content_.Headers.ContentType!.MediaType = "application/json-patch+json";
            var client_ = await _instanceManager._httpClient.HttpClient.SendAsync(new System.Net.Http.HttpRequestMessage(content_.Headers.ContentLength == 0 ? new System.Net.Http.HttpMethod("GET") : new System.Net.Http.HttpMethod("POST"), url_) { Content = content_ }).ConfigureAwait(false);
            return await ReadObjectResponseAsync<System.Collections.Generic.ICollection<string>>(client_, "application/json-patch+json").ConfigureAwait(false);
        }

        /// <summary>
        /// Saves the user custom form settings into file
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task ApiServicesAppPtusersettingsSaveusercustomformusersettingsPostAsync(PTNAVCustomFormColumnsUserSettings body)
        {
            return ApiServicesAppPtusersettingsSaveusercustomformusersettingsPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Saves the user custom form settings into file
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task ApiServicesAppPtusersettingsSaveusercustomformusersettingsPostAsync(PTNAVCustomFormColumnsUserSettings body, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtUserSettings/SaveusercustomformusersettingsPost");
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var content_ = new StringContent(JsonConvert.SerializeObject(body, _instanceManager._httpClient.JsonSerializerSettings));
            content_.Headers.ContentType!.MediaType = "application/json-patch+json";
            var client_ = await _instanceManager._httpClient.HttpClient.PostAsync(url_, content_).ConfigureAwait(false);
        }

        /// <summary>
        /// Creates the user custom form it role dont exist set as trial and assign the seq no as value
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual Task ApiServicesAppPtusersettingsSaveusercustomformPostAsync(PTNAVCustomFormRowsDto body)
        {
            return ApiServicesAppPtusersettingsSaveusercustomformPostAsync(body, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Creates the user custom form it role dont exist set as trial and assign the seq no as value
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="PtCloudClientException">A server side error occurred.</exception>
        public virtual async Task ApiServicesAppPtusersettingsSaveusercustomformPostAsync(PTNAVCustomFormRowsDto body, System.Threading.CancellationToken cancellationToken)
        {
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append("api/services/app/PtUserSettings/SaveusercustomformPost");
            PrepareRequest(urlBuilder_);
            var url_ = urlBuilder_.ToString();
            var content_ = new StringContent(JsonConvert.SerializeObject(body, _instanceManager._httpClient.JsonSerializerSettings));
            content_.Headers.ContentType!.MediaType = "application/json-patch+json";
            var client_ = await _instanceManager._httpClient.HttpClient.PostAsync(url_, content_).ConfigureAwait(false);
        }

        public virtual Task ApiServicesAppPtusersettingsSaveusercustomformcolumnwidthPostAsync(PTNAVCustomFormColumnWidthResizeInput body)
        {
            return ApiServicesAppPtusersettingsSaveusercustomformcolumnwidthPostAsync(body, System.Threading.CancellationToken.None);
        }
    }
}
