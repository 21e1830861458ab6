/*
 * Holds a rebar cage as four mutable properties, three Guids and a configuration name. None has an
 * initializer, so the Guids start as the default Guid and the name as null.
 */
using System;

namespace DravoVia.Database;
/// <summary>
/// Represents a rebar cage
/// </summary>
public class SWRebarCage
{
    public Guid Guid
    {
        get => _Guid;
        set => _Guid = value;
    }
    private Guid _Guid;

    public Guid JobLibraryGuid
    {
        get => _JobLibraryGuid;
        set => _JobLibraryGuid = value;
    }
    private Guid _JobLibraryGuid;

    public Guid ParentEntityGuid
    {
        get => _ParentEntityGuid;
        set => _ParentEntityGuid = value;
    }
    private Guid _ParentEntityGuid;

    public string SWConfigurationName
    {
        get => _SWConfigurationName;
        set => _SWConfigurationName = value;
    }
    private string _SWConfigurationName;
}
