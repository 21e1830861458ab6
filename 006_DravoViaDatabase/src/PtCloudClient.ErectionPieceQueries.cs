
/*
 * Gives each erection-piece query and save call on PtCloudClient a shorter form that needs no
 * cancellation token. Every method awaits the same-named overload that takes a CancellationToken.
 * It passes its own arguments in the same order, adds CancellationToken.None, and returns that
 * overload's result as is. Nothing here reads or writes client state, so the methods can be called
 * in any order. All are virtual, so a subclass can replace a short form without touching the
 * token-taking form.
 */
namespace DravoVia.Database
{
	public partial class PtCloudClient
	{
		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPiecesByJobPieceDto>> ApiServicesAppPterectionpieceGeterectionpiecesbyjobpieceGetAsync(EPTActiveState activeState, bool? isDeleted, long? jobId, double? pieceNo, int? tenantId, long? userId)
		{
			// Arguments pass through untouched: jobId 12 and pieceNo 3.5 arrive as 12 and 3.5, and
			// a null tenantId arrives as null. CancellationToken.None follows them, so this
			// request cannot be cancelled from here.
			return await ApiServicesAppPterectionpieceGeterectionpiecesbyjobpieceGetAsync(activeState, isDeleted, jobId, pieceNo, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<PTErectionLoadsSummaryByJobDto> ApiServicesAppPterectionpieceGeterectionjobloadssummaryGetAsync(EPTActiveState activeState, bool? isDeleted, long? jobId, int? tenantId, long? userId)
		{
			// ConfigureAwait(false) lets the code after the await resume without the captured
			// synchronization context. This avoids the usual deadlock when a caller blocks on this
			// task on a single-threaded context.
			return await ApiServicesAppPterectionpieceGeterectionjobloadssummaryGetAsync(activeState, isDeleted, jobId, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<PTErectionUnsetUnshippedPiecesDto> ApiServicesAppPterectionpieceGetunsetunshippederectionpiecesGetAsync(EPTActiveState activeState, long? craneId, bool? isDeleted, long? jobId, long? plantId, int? tenantId, long? userId)
		{
			// activeState is a non-nullable enum, so it always carries a value, while craneId and
			// plantId may be null. All seven values are handed on in declaration order.
			return await ApiServicesAppPterectionpieceGetunsetunshippederectionpiecesGetAsync(activeState, craneId, isDeleted, jobId, plantId, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPieceCountDto>> ApiServicesAppPterectionpieceGeterectionpiecescountGetAsync(EPTActiveState activeState, bool? isDeleted, long? jobId, int? tenantId, long? userId)
		{
			// Any exception from the token-taking overload propagates through the await to the
			// caller unchanged, because nothing here catches or wraps it.
			return await ApiServicesAppPterectionpieceGeterectionpiecescountGetAsync(activeState, isDeleted, jobId, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<PTErectionJobColorsDto> ApiServicesAppPterectionpieceGetjoberectioncolorsGetAsync(EPTActiveState activeState, bool? isDeleted, long? jobId, int? tenantId, long? userId)
		{
			// The task completes only when the forwarded call completes, and whatever that call
			// yields is returned without inspection.
			return await ApiServicesAppPterectionpieceGetjoberectioncolorsGetAsync(activeState, isDeleted, jobId, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionQCStatusColorDto>> ApiServicesAppPterectionpieceGeterectionqcstatuscolorsGetAsync(EPTActiveState activeState, bool? isDeleted, int? tenantId, long? userId)
		{
			// This query takes no jobId; only activeState, isDeleted, tenantId and userId are
			// forwarded, in that order.
			return await ApiServicesAppPterectionpieceGeterectionqcstatuscolorsGetAsync(activeState, isDeleted, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<PTErectionPieceDateIssuedDetailDto> ApiServicesAppPterectionpieceGeterectionpiecedateissueddetailsGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, int? tenantId, long? userId)
		{
			// id sits second, right after activeState. Because id and userId are both long?,
			// swapping them would still compile but send each value to the wrong parameter.
			return await ApiServicesAppPterectionpieceGeterectionpiecedateissueddetailsGetAsync(activeState, id, isDeleted, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPieceLoadDto>> ApiServicesAppPterectionpieceGeterectionpiecesforloadGetAsync(EPTActiveState activeState, long? craneId, bool? isDeleted, long? jobId, double? loadNumber, long? plantId, int? tenantId, long? userId)
		{
			// loadNumber is a nullable double, so a value such as 2.5 passes through exactly.
			// craneId, jobId and plantId are three long? values, so their order must match the
			// overload's.
			return await ApiServicesAppPterectionpieceGeterectionpiecesforloadGetAsync(activeState, craneId, isDeleted, jobId, loadNumber, plantId, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPiecesGetAllLoadNumbersForWidgettDto>> ApiServicesAppPterectionpieceGetpterectionpiecesallloadnumbersforwidgetGetAsync(EPTActiveState activeState, bool? isDeleted, long? jobId, int? tenantId, long? userId)
		{
			// CancellationToken.None never signals. A caller that needs a timeout or abort for
			// this query must call the overload that takes a token.
			return await ApiServicesAppPterectionpieceGetpterectionpiecesallloadnumbersforwidgetGetAsync(activeState, isDeleted, jobId, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPiecesGetLoadDetailsForWidgetDto>> ApiServicesAppPterectionpieceGetpterectionpiecesloaddetailsforwidgetGetAsync(EPTActiveState activeState, bool? isDeleted, long? jobId, double? loadNumber, int? tenantId, long? userId)
		{
			// Same shape as the load-numbers query, with loadNumber inserted between jobId and
			// tenantId.
			return await ApiServicesAppPterectionpieceGetpterectionpiecesloaddetailsforwidgetGetAsync(activeState, isDeleted, jobId, loadNumber, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPiecesListGetPieceDetailsLoadingDailyWidgetDto>> ApiServicesAppPterectionpieceGetpterectionpiecelistdetailsforloadingdailywidgetGetAsync(EPTActiveState activeState, global::System.Collections.Generic.IEnumerable<long> craneIds, bool? isDeleted, long? markId, long? plantId, global::System.DateTimeOffset? selectedDate, int? tenantId, long? userId)
		{
			// craneIds is handed on as the same reference, and nothing here enumerates it or
			// checks it for null. selectedDate is forwarded as a nullable DateTimeOffset with its
			// offset intact.
			return await ApiServicesAppPterectionpieceGetpterectionpiecelistdetailsforloadingdailywidgetGetAsync(activeState, craneIds, isDeleted, markId, plantId, selectedDate, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<PTErectionRenumberPieceDto> ApiServicesAppPterectionpieceGeterectionrenumberpieceGetAsync(EPTActiveState activeState, long? craneId, long? id, bool? isDeleted, long? jobId, int? tenantId, long? userId)
		{
			// craneId, id and jobId are all long? and sit second, third and fifth. Keeping this
			// order is what routes each value to the matching parameter of the token-taking form.
			return await ApiServicesAppPterectionpieceGeterectionrenumberpieceGetAsync(activeState, craneId, id, isDeleted, jobId, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionRequiredPieceMarkDto>> ApiServicesAppPterectionpieceGeterectionrequiredpiecesmarkGetAsync(EPTActiveState activeState, bool? isDeleted, long? jobId, int? tenantId, long? userId)
		{
			// The returned collection is passed back without filtering or a null check.
			return await ApiServicesAppPterectionpieceGeterectionrequiredpiecesmarkGetAsync(activeState, isDeleted, jobId, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPiecesToShipDto>> ApiServicesAppPterectionpieceGeterectionpiecestoshipGetAsync(int? hoursShipByAfter, int? hoursShipByBefore)
		{
			// Only the two hour bounds are forwarded. Unlike its neighbours, this call takes no
			// activeState, tenant or user values.
			return await ApiServicesAppPterectionpieceGeterectionpiecestoshipGetAsync(hoursShipByAfter, hoursShipByBefore, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPiecesToSetDto>> ApiServicesAppPterectionpieceGeterectionpiecestosetGetAsync(EPTActiveState activeState, global::System.Collections.Generic.IEnumerable<long> craneIds, EPTErectionPieceCustomDisplaySettingsType customDisplaySettingsType, bool? isDeleted, long? jobId, global::System.DateTimeOffset? selectedDate, int? tenantId, long? userId)
		{
			// customDisplaySettingsType is a non-nullable enum placed between craneIds and
			// isDeleted. If the caller passes default, the enum's zero value is forwarded.
			return await ApiServicesAppPterectionpieceGeterectionpiecestosetGetAsync(activeState, craneIds, customDisplaySettingsType, isDeleted, jobId, selectedDate, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPieceSetWidgetTotalCraneHoursDto>> ApiServicesAppPterectionpieceGeterectionpiecesetwidgettotalcranehoursGetAsync(EPTActiveState activeState, global::System.Collections.Generic.IEnumerable<long> craneIds, bool? isDeleted, long? jobId, global::System.DateTimeOffset? selectedDate, int? tenantId, long? userId)
		{
			// Same argument list as the pieces-to-set query, minus customDisplaySettingsType.
			return await ApiServicesAppPterectionpieceGeterectionpiecesetwidgettotalcranehoursGetAsync(activeState, craneIds, isDeleted, jobId, selectedDate, tenantId, userId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<PTCreateOrEditErectionPieceDto> ApiServicesAppPterectionpieceCreateoreditPostAsync(PTCreateOrEditErectionPieceDto body)
		{
			// body is forwarded with no null check. The result has the same DTO type as body but
			// is whatever the overload returns.
			return await ApiServicesAppPterectionpieceCreateoreditPostAsync(body, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}

		/// <returns>Success</returns>
		public virtual async global::System.Threading.Tasks.Task<PTCreateUpdateErectionPieceListLoadDto> ApiServicesAppPterectionpieceCreateupdateloadsPostAsync(global::System.Collections.Generic.IEnumerable<PTCreateUpdateErectionPieceListLoadDto> body)
		{
			// body is a sequence, but the result is a single
			// PTCreateUpdateErectionPieceListLoadDto. The sequence reference is handed on without
			// being enumerated here.
			return await ApiServicesAppPterectionpieceCreateupdateloadsPostAsync(body, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
		}
	}
}
