namespace DravoVia.Database
{
	public partial class PtCloudClient
	{
#if PTCLOUD_UNCALLED
	    /// <summary>
	    /// Every method here only forwards to its overload that takes a token, passing
	    /// CancellationToken.None, so a call made this way cannot be cancelled and waits for the
	    /// service to answer or fail. Callers that need a timeout or cancellation must use the
	    /// token overload instead. Because both overloads are virtual, a subclass that overrides
	    /// the token overload also changes what these forwarding calls do.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task ApiServicesAppProfileUpdateprofilepicturePutAsync(UpdateProfilePictureInput body)
	    {
	        return ApiServicesAppProfileUpdateprofilepicturePutAsync(body, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<GetPasswordComplexitySettingOutput> ApiServicesAppProfileGetpasswordcomplexitysettingGetAsync()
	    {
	        return ApiServicesAppProfileGetpasswordcomplexitysettingGetAsync(System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<GetProfilePictureOutput> ApiServicesAppProfileGetprofilepictureGetAsync()
	    {
	        return ApiServicesAppProfileGetprofilepictureGetAsync(System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<GetProfilePictureOutput> ApiServicesAppProfileGetprofilepicturebyusernameGetAsync(string username)
	    {
	        return ApiServicesAppProfileGetprofilepicturebyusernameGetAsync(username, System.Threading.CancellationToken.None);
	    }

	    /// <summary>
	    /// Both ids are nullable and forwarded unchanged, so a missing tenant or user is passed on
	    /// as null rather than rejected here.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<GetProfilePictureOutput> ApiServicesAppProfileGetfriendprofilepictureGetAsync(int? tenantId, long? userId)
	    {
	        return ApiServicesAppProfileGetfriendprofilepictureGetAsync(tenantId, userId, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<GetProfilePictureOutput> ApiServicesAppProfileGetprofilepicturebyuserGetAsync(long? userId)
	    {
	        return ApiServicesAppProfileGetprofilepicturebyuserGetAsync(userId, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task ApiServicesAppProfileChangelanguagePostAsync(ChangeUserLanguageDto body)
	    {
	        return ApiServicesAppProfileChangelanguagePostAsync(body, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<PTAddressBookDto> ApiServicesAppPtaddressbookGetdefaultsGetAsync()
	    {
	        return ApiServicesAppPtaddressbookGetdefaultsGetAsync(System.Threading.CancellationToken.None);
	    }

	    /// <summary>
	    /// isDeleted is a non-nullable enum, so unlike the other filters it always carries a value
	    /// and is always forwarded.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTAddressBookDto>> ApiServicesAppPtaddressbookGetGetAsync(long? addressBookTypeId, EPTAddressBookTypeName? addressBookTypeName, long? id, EPTIsDeleted isDeleted, string name)
	    {
	        return ApiServicesAppPtaddressbookGetGetAsync(addressBookTypeId, addressBookTypeName, id, isDeleted, name, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<PTCreateOrEditAddressBookDto> ApiServicesAppPtaddressbookCreateoreditPostAsync(PTCreateOrEditAddressBookDto body)
	    {
	        return ApiServicesAppPtaddressbookCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<int> ApiServicesAppPtaddressbookDeleteDeleteAsync(PTDelAddressBookInput body)
	    {
	        return ApiServicesAppPtaddressbookDeleteDeleteAsync(body, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<PTEditAdministrationOutput> ApiServicesAppPtadministrationEditPostAsync(PTEditAdministrationInput body)
	    {
	        return ApiServicesAppPtadministrationEditPostAsync(body, System.Threading.CancellationToken.None);
	    }
#endif

	    public virtual System.Threading.Tasks.Task<PTGetAdministrationDto> ApiServicesAppPtadministrationGetadministrationGetAsync()
	    {
	        return ApiServicesAppPtadministrationGetadministrationGetAsync(System.Threading.CancellationToken.None);
	    }

#if PTCLOUD_UNCALLED
	    public virtual System.Threading.Tasks.Task<PTCreateOrEditBatchPlantMixerScheduleDto> ApiServicesAppPtbatchplantmixerscheduleGetdefaultsGetAsync()
	    {
	        return ApiServicesAppPtbatchplantmixerscheduleGetdefaultsGetAsync(System.Threading.CancellationToken.None);
	    }

	    /// <summary>
	    /// activeState and selType are non-nullable enums and always reach the overload. The
	    /// nullable filters after them are forwarded as given, including null.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTBatchPlantMixerScheduleDto>> ApiServicesAppPtbatchplantmixerscheduleGetGetAsync(EPTActiveState activeState, long? id, bool? isDeleted, EPTBatchPlantMixerScheduleSelType selType, System.DateTimeOffset? startDate, int? tenantId, long? userId)
	    {
	        return ApiServicesAppPtbatchplantmixerscheduleGetGetAsync(activeState, id, isDeleted, selType, startDate, tenantId, userId, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<PTCreateOrEditBatchPlantMixerScheduleDto> ApiServicesAppPtbatchplantmixerscheduleCreateoreditPostAsync(PTCreateOrEditBatchPlantMixerScheduleDto body)
	    {
	        return ApiServicesAppPtbatchplantmixerscheduleCreateoreditPostAsync(body, System.Threading.CancellationToken.None);
	    }

	    /// <summary>
	    /// Several adjacent parameters share the types long? and bool?, so passing them to the
	    /// overload in a different order would still compile while sending the wrong values. The
	    /// order here must match the overload's signature exactly.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<PTDelDto> ApiServicesAppPtbatchplantmixerscheduleDeleteDeleteAsync(long? id, bool? isDeleted, long? lastChanged, string programArea, bool? removeFromDb, int? tenantId, long? userId)
	    {
	        return ApiServicesAppPtbatchplantmixerscheduleDeleteDeleteAsync(id, isDeleted, lastChanged, programArea, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<PTCreateOrEditBedDto> ApiServicesAppPtbedCreateoreditbedPostAsync(PTCreateOrEditBedDto body)
	    {
	        return ApiServicesAppPtbedCreateoreditbedPostAsync(body, System.Threading.CancellationToken.None);
	    }

	    /// <summary>
	    /// id and ids are both forwarded, along with the flags and ids after them. The same rule
	    /// about keeping the argument order matching the overload applies, since lastChanged,
	    /// tenantId and userId are all nullable numbers.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<PTDelBedInput> ApiServicesAppPtbedDeletebedDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
	    {
	        return ApiServicesAppPtbedDeletebedDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
	    }
#endif

	    /// <summary>
	    /// bedIds, plantIds and prodTypeIds are all IEnumerable&lt;long&gt;, so a swapped argument
	    /// would compile silently. Keep them in the overload's order.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBedDto>> ApiServicesAppPtbedGetbedGetAsync(EPTActiveState activeState, System.Collections.Generic.IEnumerable<long> bedIds, long? bedLocationId, string bedNo, long? id, bool? isDeleted, System.Collections.Generic.IEnumerable<long> plantIds, System.Collections.Generic.IEnumerable<long> prodTypeIds, int? tenantId, long? userId)
	    {
	        return ApiServicesAppPtbedGetbedGetAsync(activeState, bedIds, bedLocationId, bedNo, id, isDeleted, plantIds, prodTypeIds, tenantId, userId, System.Threading.CancellationToken.None);
	    }

#if PTCLOUD_UNCALLED
	    public virtual System.Threading.Tasks.Task<PTGetBedDto> ApiServicesAppPtbedGetbeddefaultsGetAsync()
	    {
	        return ApiServicesAppPtbedGetbeddefaultsGetAsync(System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<PTImportBedDto> ApiServicesAppPtbedImportbedPostAsync(PTImportBedDto body)
	    {
	        return ApiServicesAppPtbedImportbedPostAsync(body, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBedAuditDto>> ApiServicesAppPtbedGetbedauditGetAsync(long? bedId)
	    {
	        return ApiServicesAppPtbedGetbedauditGetAsync(bedId, System.Threading.CancellationToken.None);
	    }

	    /// <summary>
	    /// rebarOnly and isDeleted are both bool?, and plantIds sits between them. A reordering
	    /// mistake here would not be caught by the compiler.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetBedsWithRebarInvItemTypeForWidgetDto>> ApiServicesAppPtbedGetbedswithrebarinvitemtypeforwidgetGetAsync(EPTActiveState activeState, bool? isDeleted, System.Collections.Generic.IEnumerable<long> plantIds, System.DateTimeOffset? productionDate, bool? rebarOnly, int? tenantId, long? userId)
	    {
	        return ApiServicesAppPtbedGetbedswithrebarinvitemtypeforwidgetGetAsync(activeState, isDeleted, plantIds, productionDate, rebarOnly, tenantId, userId, System.Threading.CancellationToken.None);
	    }

	    public virtual System.Threading.Tasks.Task<PTCreateOrEditBedLocationDto> ApiServicesAppPtbedlocationCreateoreditbedlocationPostAsync(PTCreateOrEditBedLocationDto body)
	    {
	        return ApiServicesAppPtbedlocationCreateoreditbedlocationPostAsync(body, System.Threading.CancellationToken.None);
	    }

	    /// <summary>
	    /// This mirrors the bed delete wrapper parameter for parameter. The two must each keep the
	    /// order of their own overload.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<PTDelBedLocationInput> ApiServicesAppPtbedlocationDeletebedlocationDeleteAsync(long? id, System.Collections.Generic.IEnumerable<long> ids, bool? isDeleted, long? lastChanged, bool? removeFromDb, int? tenantId, long? userId)
	    {
	        return ApiServicesAppPtbedlocationDeletebedlocationDeleteAsync(id, ids, isDeleted, lastChanged, removeFromDb, tenantId, userId, System.Threading.CancellationToken.None);
	    }
#endif
	}

}
