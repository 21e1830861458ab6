/*
 * Loads rows from SQL Server tables into in-memory collections held as fields of the partial
 * SolidWorksService, and builds a parent/child tree of reference entities.
 * CacheProductionAssemTable and CacheJobLibraryTable each build an IN-list query from the entries
 * of the given dictionary, read every returned row into an object and add it to the matching
 * cache. Dictionary.Add throws on a repeated key, so reloading keys that are already cached needs
 * ClearCaches first. SetReferenceEntityFlags reads the table named in _referenceEntityTableName
 * and returns the linked entities without storing them, while ClearCaches empties the collection
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using XceleRAYtor.Constants.Database;
using DravoVia.Database.Constants;
namespace DravoVia.Database{public partial class SolidWorksService : ISolidWorksService
{
/// <summary>
/// Table-name fields are not reset by ClearCaches; an empty _referenceEntityTableName makes
/// SetReferenceEntityFlags return an info result instead of querying.
/// </summary>
private string _jobTableName = string.Empty;
private string _referenceEntityTableName = string.Empty;
private string _libraryTableName = string.Empty;
private string _documentTableName = string.Empty;
private List<SWEmbed> _embeds = new List<SWEmbed>();
private Dictionary<Guid, SWJobDesignMark> _jobDesignMarks = new Dictionary<Guid, SWJobDesignMark>();
private Dictionary<Guid, SWPiece> _pieces = new Dictionary<Guid, SWPiece>();
private Dictionary<Guid, SWPieceDetail> _pieceDetails = new Dictionary<Guid, SWPieceDetail>();
private Dictionary<Guid, SWPieceMark> _pieceMarks = new Dictionary<Guid, SWPieceMark>();
private List<SWJobLibraryConfigurationDetail> _jobLibraryConfigurationDetails = new List<SWJobLibraryConfigurationDetail>();
private Dictionary<Guid, SWRebar> _rebars = new Dictionary<Guid, SWRebar>();
private Dictionary<Guid, SWRebarCage> _rebarCages = new Dictionary<Guid, SWRebarCage>();
private Dictionary<string, Guid> _guidLookup = new Dictionary<string, Guid>();
/// <summary>
/// Keyed by the production assembly Guid, component name and configuration name joined with
/// Seperator1, so one Guid can hold several configurations.
/// </summary>
private Dictionary<string, SWProductionAssem> _productionAssems = new Dictionary<string, SWProductionAssem>();
private Dictionary<Guid, SWJobLibraryDetail> _jobLibraryDetails = new Dictionary<Guid, SWJobLibraryDetail>();
private Dictionary<Guid, SWJobDocument> _jobDocuments = new Dictionary<Guid, SWJobDocument>();
private Dictionary<string, Guid> _secondaryGuidLookup = new Dictionary<string, Guid>();
private Dictionary<Guid, List<SWConcrete>> _concretes = new Dictionary<Guid, List<SWConcrete>>();
private string _activeTableName = "";
private Dictionary<string, List<SWPropertySet>> _propertySets = new Dictionary<string, List<SWPropertySet>>();
#region CacheData

/// <summary>
/// Cache the production assembly table from the database
/// </summary>
public SWResult CacheProductionAssemTable(Dictionary<string, JobLibraryGUIDItem> jobGUIDs)
{
SWResult result = new SWResult();
SqlCommand command = ek.CreateCommand();
// The query filters on GUIDs and names independently, so a row is returned when its Guid matches
// any input item and its Name matches any collected configuration, not only the pair from the same
// item.
string query = $@"
SELECT [{SWProductionAssemFieldNames.Guid}], [{SWProductionAssemFieldNames.Name}], [{SWProductionAssemFieldNames.SWConfiguration}], [{SWProductionAssemFieldNames.SWFileLocation}]
FROM [{TableNames.SWProductionAssem}]
WHERE [ProductionAssemGuid] IN (";

// Collects GUIDs already written so each appears once in the IN list even when several dictionary
// entries share a Guid.
List<Guid> idProducts = new List<Guid>();
foreach (JobLibraryGUIDItem jobGUID in jobGUIDs.Values)
{
if (!idProducts.Contains(jobGUID.GUID))
{
query += $"'{jobGUID.GUID}',";
idProducts.Add(jobGUID.GUID);
}
}
// Drops the trailing comma, e.g. "IN ('g1','g2'," becomes "IN ('g1','g2'".
query = query.Substring(0, (query.Length - 1));

query += ") AND [Name] IN (";

List<string> names = new List<string>();
foreach (JobLibraryGUIDItem jobGUID in jobGUIDs.Values)
{
foreach (SWIdentifier name in jobGUID.Names)
{
if (!names.Contains(name.Config))
{
// Parameter names are numbered by how many distinct configurations were added so far, giving
// @config0, @config1 and so on, which keeps them unique within the command.
string parameterName = $"@config{names.Count}";
query += parameterName + ",";
// A null configuration is sent as an empty string, and since null is recorded in names it is added
// only once.
command.Parameters.AddWithValue(parameterName, name.Config ?? string.Empty);
names.Add(name.Config);
}
}
}
query = query.Substring(0, (query.Length - 1));

query += $")";

command.CommandText = query;

using (SqlDataReader reader = command.ExecuteReader())
{
while (reader.Read())
{

SWProductionAssem swProdAssem = new SWProductionAssem();

if (!(reader[SWProductionAssemFieldNames.Name] is DBNull))
swProdAssem.SWComponentName = (string)reader[SWProductionAssemFieldNames.Name];
if (!(reader[SWProductionAssemFieldNames.SWConfiguration] is DBNull))
swProdAssem.SWConfigurationName = (string)reader[SWProductionAssemFieldNames.SWConfiguration];
if (!(reader[SWProductionAssemFieldNames.SWFileLocation] is DBNull))
swProdAssem.SWFileLocation = (string)reader[SWProductionAssemFieldNames.SWFileLocation];
if (!(reader[SWProductionAssemFieldNames.Guid] is DBNull))
swProdAssem.Guid = (Guid)reader[SWProductionAssemFieldNames.Guid];

// Throws if the same Guid, component and configuration combination is already cached from an
// earlier call.
_productionAssems.Add($"{swProdAssem.Guid}{Seperator1}{swProdAssem.SWComponentName}{Seperator1}{swProdAssem.SWConfigurationName}", swProdAssem);
}
reader.Close();
}

result.Success = true;
return result;
}

/// <summary>
/// Cache the job library table from the database
/// </summary>
public void CacheJobLibraryTable(Dictionary<string, JobLibraryGUIDItem> jobLibGUIDs)
{
// Every entry is written into the IN list, including repeated GUIDs, which SQL matches only once.
string query = $@"
SELECT [Code],[Description],[SWConfiguration],[EntityTypeGuid],[Guid],[IsStandard],[JobGuid],[LibraryGuid],[Name],[RefJobLibraryGuid],[NonBOM]
FROM [{TableNames.JobLibrary}]
WHERE [Guid] IN (";

foreach(JobLibraryGUIDItem jobLibGUID in jobLibGUIDs.Values)
{
query += $"'{jobLibGUID.GUID}',";
}
query = query.Substring(0, (query.Length - 1));
query +=")";
SqlCommand command = ek.CreateCommand();
command.CommandText = query;

using (SqlDataReader reader = command.ExecuteReader())
{
while (reader.Read())
{
SWJobLibraryDetail swJobLibDetail = new SWJobLibraryDetail();

if (!(reader["Code"] is DBNull))
swJobLibDetail.Code = (string)reader["Code"];
if (!(reader["Description"] is DBNull))
swJobLibDetail.Description = (string)reader["Description"];
if (!(reader["SWConfiguration"] is DBNull))
swJobLibDetail.SWConfiguration = (string)reader["SWConfiguration"];
if (!(reader["EntityTypeGuid"] is DBNull))
swJobLibDetail.EntityTypeGuid = (Guid)reader["EntityTypeGuid"];
if (!(reader["Guid"] is DBNull))
swJobLibDetail.Guid = (Guid)reader["Guid"];
if (!(reader["IsStandard"] is DBNull))
swJobLibDetail.IsStandard = (bool)reader["IsStandard"];
if (!(reader["JobGuid"] is DBNull))
swJobLibDetail.JobGuid = (Guid)reader["JobGuid"];
if (!(reader["LibraryGuid"] is DBNull))
swJobLibDetail.LibraryGuid = (Guid)reader["LibraryGuid"];
if (!(reader["Name"] is DBNull))
swJobLibDetail.Name = (string)reader["Name"];
if (!(reader["RefJobLibraryGuid"] is DBNull))
swJobLibDetail.RefJobLibraryGuid = (Guid)reader["RefJobLibraryGuid"];
if (!(reader["NonBOM"] is DBNull))
swJobLibDetail.NonBOM = (bool)reader["NonBOM"];

// Keyed by the row's Guid; a row with a null Guid gets Guid.Empty, and a Guid already in the cache
// makes Add throw.
_jobLibraryDetails.Add(swJobLibDetail.Guid, swJobLibDetail);
}
reader.Close();
}
}
#endregion

public SWResult SetReferenceEntityFlags()
{
SWResult result = new SWResult();

Dictionary<Guid, SWReferenceEntity> sWRefEnts = new Dictionary<Guid, SWReferenceEntity>();
// Returning early with InfoFlag set tells the caller the table name was never configured, rather
// than reporting a query failure.
if (_referenceEntityTableName == string.Empty)
{
result.Success = false;
result.InfoFlag = true;
result.Message = TreeConstants.MESSAGE_NO_TABLE_NAME_DEFINED;
return result;
}

// The table name is upper-cased and any "]" is doubled so the name stays within its square
// brackets. The LEFT JOIN keeps entities with no rebar cage, leaving their cage columns null and
// the matching properties unset.
string query = $@"
SELECT DISTINCT [Entity].[Guid], [EntityTypeGuid], [ParentEntityGuid], [ParentEntityTypeGuid], [{TableNames.JobRebarCage}].[SWFileLocation], [{TableNames.JobRebarCage}].[SWComponentName], [{TableNames.JobRebarCage}].[SWConfigurationName], [{TableNames.JobRebarCage}].[Guid] as [RefEntityGuid]
FROM [" + _referenceEntityTableName.ToUpper().Replace("]", "]]") + $@"] AS [Entity]
LEFT JOIN [{TableNames.JobRebarCage}] ON [Entity].[Guid] = [{TableNames.JobRebarCage}].[LibraryEntityGuid]";

SqlCommand command = ek.CreateCommand();
command.CommandText = query;

using (SqlDataReader reader = command.ExecuteReader())
{
while (reader.Read())
{
SWReferenceEntity swRefEnt = new SWReferenceEntity();

if (!(reader["Guid"] is DBNull))
swRefEnt.Guid = (Guid)reader["Guid"];
if (!(reader["EntityTypeGuid"] is DBNull))
swRefEnt.EntityTypeGuid = (Guid)reader["EntityTypeGuid"];
if (!(reader["ParentEntityGuid"] is DBNull))
swRefEnt.ParentEntityGuid = (Guid)reader["ParentEntityGuid"];
if (!(reader["ParentEntityTypeGuid"] is DBNull))
swRefEnt.ParentEntityTypeGuid = (Guid)reader["ParentEntityTypeGuid"];
if (!(reader["SWFileLocation"] is DBNull))
swRefEnt.SWFileLocation = (string)reader["SWFileLocation"];
if (!(reader["SWComponentName"] is DBNull))
swRefEnt.SWComponentName = (string)reader["SWComponentName"];
if (!(reader["SWConfigurationName"] is DBNull))
swRefEnt.SWConfigurationName = (string)reader["SWConfigurationName"];
if (!(reader["RefEntityGuid"] is DBNull))
swRefEnt.RefEntityGuid = (Guid)reader["RefEntityGuid"];

// Each entity Guid must appear once in the result set, because Add throws on a repeated key.
sWRefEnts.Add(swRefEnt.Guid, swRefEnt);
}
reader.Close();
}

// Links each entity to its parent only when the parent was returned by the same query; entities
// whose parent is absent keep Parent unset and become roots of the returned list.
foreach (KeyValuePair<Guid, SWReferenceEntity> kvp in sWRefEnts)
{
if (sWRefEnts.ContainsKey(kvp.Value.ParentEntityGuid))
{
SWReferenceEntity parent = sWRefEnts[kvp.Value.ParentEntityGuid];
kvp.Value.Parent = parent;
parent.Children.Add(kvp.Value);
}
}

// The returned list holds every entity, roots and children alike, in dictionary order; the tree is
// expressed only through the Parent and Children links.
result.ReturnData = sWRefEnts.Values.ToList();
result.Success = true;

return result;
}

/// <summary>
/// Clear cached data
/// </summary>
public void ClearCaches()
{
// Empties every collection cache so the Cache methods can load the same keys again without
// duplicate-key exceptions.
_propertySets.Clear();
_jobDesignMarks.Clear();
_embeds.Clear();
_pieces.Clear();
_pieceDetails.Clear();
_pieceMarks.Clear();
_jobLibraryConfigurationDetails.Clear();
_rebarCages.Clear();
_rebars.Clear();
_guidLookup.Clear();
_productionAssems.Clear();
_jobLibraryDetails.Clear();
_jobDocuments.Clear();
_secondaryGuidLookup.Clear();
_concretes.Clear();
}
}
}
