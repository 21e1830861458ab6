/*
 * Loads piece data for a set of job library GUIDs into the service's in-memory caches through a
 * chain of SQL queries on the shared connection `cn`. The first query fills `jds` with design
 * marks keyed by piece GUID, and a mix-design lookup then fills their name fields. A pieces query
 * fills `pieces`, and that cache in turn drives the queries for master pieces, concrete records,
 * piece details and piece marks. The steps must run in this order, because each later query builds
 * its `in (...)` list from what an earlier step stored. Configuration names are sent as `@config`
 * parameters, while GUIDs are written straight into the SQL text. A non-empty `jds` makes the
 * whole call return at once, so the caches are filled at most once unless something else clears
 * `jds`.
 */
namespace DravoVia.Database
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Text;

	public partial class SolidWorksService : ISolidWorksService
	{
		/// <summary>
		/// Fills the caches for the GUID-bearing items in `jobLibGUIDs`, using only their `GUID`
		/// and `Names` values, and returns an `SWResult`.
		/// </summary>
		public DravoVia.Database.SWResult CacheConcreteTable(System.Collections.Generic.Dictionary<string, DravoVia.Database.JobLibraryGUIDItem> jobLibGUIDs)
		{
			DravoVia.Database.SWResult swResult = new DravoVia.Database.SWResult();
			// `jds` acts as the "already cached" flag: once it holds any entry, the call reports
			// success and runs no query.
			if (jds.Count > 0)
			{
				swResult.Success = true;
				return swResult;
			}

			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append(" select [PDesignMark], [PGuid] from XB.Piece where [PDesignMark] = '00000000-0000-0000-0000-000000000000' and [PGuid] in (");

			System.Collections.Generic.List<System.Guid> list = new System.Collections.Generic.List<System.Guid>();
			// Items whose GUID is `Guid.Empty` are dropped up front, so they add nothing to any
			// query's GUID or configuration list.
			System.Collections.Generic.List<DravoVia.Database.JobLibraryGUIDItem> list2 = (from t in jobLibGUIDs.Values
				where t.GUID != System.Guid.Empty
				select t).ToList();
			// When no item carries a real GUID, the method returns without setting `Success` and
			// without touching the database, which also keeps the GUID list below from ever being
			// empty.
			if (list2.Count == 0)
			{
				return swResult;
			}

			// `list` ends up holding each distinct GUID once, in first-seen order, and is reused
			// for the pieces query further down; for example, items with GUIDs A, A, B append
			// `'A','B',`.
			foreach (DravoVia.Database.JobLibraryGUIDItem jobLibraryGUIDItem in list2)
			{
				if (!list.Contains(jobLibraryGUIDItem.GUID) && jobLibraryGUIDItem.GUID != System.Guid.Empty)
				{
					stringBuilder.Append(string.Format("'{0}',", jobLibraryGUIDItem.GUID));
					list.Add(jobLibraryGUIDItem.GUID);
				}
			}

			// Strips the trailing comma left by the loop; `list2` is non-empty here, so at least
			// one `'guid',` was appended and the last character is a comma.
			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder.Append(" ) and [PConfigurationName] in (");
			System.Collections.Generic.List<string> list3 = new System.Collections.Generic.List<string>();
			foreach (DravoVia.Database.JobLibraryGUIDItem jobLibraryGUIDItem2 in list2)
			{
				// `list3` collects distinct configuration names across all items' `Names`; each
				// new name gets the placeholder `@config` plus its index, taken from `list3.Count`
				// before the add.
				foreach (DravoVia.Database.SWIdentifier swidentifier in jobLibraryGUIDItem2.Names)
				{
					if (!list3.Contains(swidentifier.Config))
					{
						// For names "Default", "Default", "Alt", this appends
						// `@config0,@config1,`, and `list3` becomes ["Default", "Alt"].
						stringBuilder.Append("@config" + list3.Count + ",");
						list3.Add(swidentifier.Config);
					}
				}
			}

			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder.Append(")");
			System.Data.SqlClient.SqlCommand sqlCommand = this.cn.CreateCommand();
			sqlCommand.CommandText = stringBuilder.ToString();
			for (int i = 0; i < list3.Count; i++)
			{
				// Parameter `i` binds `list3[i]`, matching the placeholder numbers written above;
				// a null configuration name is bound as an empty string.
				sqlCommand.Parameters.AddWithValue("@config" + i, (object)list3[i] ?? string.Empty);
			}

			using (System.Data.SqlClient.SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
			{
				while (sqlDataReader.Read())
				{
					DravoVia.Database.SWJobDesignMark swjobDesignMark = new DravoVia.Database.SWJobDesignMark();
					if (!(sqlDataReader["JdmAgingDays"] is System.DBNull))
					{
						swjobDesignMark.Jdm28DayStrength = (System.Guid)sqlDataReader["JdmAgingDays"];
					}

					if (!(sqlDataReader["JdmAirEntrainment"] is System.DBNull))
					{
						swjobDesignMark.JdmAirEntrainment = (System.Guid)sqlDataReader["JdmAirEntrainment"];
					}

					if (!(sqlDataReader["JdmBlockingLocation"] is System.DBNull))
					{
						swjobDesignMark.JdmBlockingLocation = (System.Guid)sqlDataReader["JdmBlockingLocation"];
					}

					if (!(sqlDataReader["JdmConcreteMixDesign"] is System.DBNull))
					{
						swjobDesignMark.JdmConcreteMixCode = (System.Guid)sqlDataReader["JdmConcreteMixDesign"];
					}

					if (!(sqlDataReader["JdmConcreteStrength"] is System.DBNull))
					{
						swjobDesignMark.JdmConcreteStrength = (System.Guid)sqlDataReader["JdmConcreteStrength"];
					}

					if (!(sqlDataReader["JdmConcreteType"] is System.DBNull))
					{
						swjobDesignMark.JdmConcreteType = (System.Guid)sqlDataReader["JdmConcreteType"];
					}

					if (!(sqlDataReader["JdmEndFinish1"] is System.DBNull))
					{
						swjobDesignMark.JdmEndFinish1 = (System.Guid)sqlDataReader["JdmEndFinish1"];
					}

					if (!(sqlDataReader["JdmEndFinish2"] is System.DBNull))
					{
						swjobDesignMark.JdmEndFinish2 = (System.Guid)sqlDataReader["JdmEndFinish2"];
					}

					if (!(sqlDataReader["JdmStrandDescription"] is System.DBNull))
					{
						swjobDesignMark.JdmStrandDescription = (System.Guid)sqlDataReader["JdmStrandDescription"];
					}

					if (!(sqlDataReader["JdmStrandPull"] is System.DBNull))
					{
						swjobDesignMark.JdmStrandPull = (System.Guid)sqlDataReader["JdmStrandPull"];
					}

					if (!(sqlDataReader["JdmStrandType"] is System.DBNull))
					{
						swjobDesignMark.JdmStrandType = (System.Guid)sqlDataReader["JdmStrandType"];
					}

					if (!(sqlDataReader["JdmTIFFinish"] is System.DBNull))
					{
						swjobDesignMark.JdmTIFFinish = (System.Guid)sqlDataReader["JdmTIFFinish"];
					}

					if (!(sqlDataReader["JdmDebondStrand"] is System.DBNull))
					{
						swjobDesignMark.JdmDebondStrand = (string)sqlDataReader["JdmDebondStrand"];
					}

					if (!(sqlDataReader["JdmDesignMark"] is System.DBNull))
					{
						swjobDesignMark.JdmDesignMark = (string)sqlDataReader["JdmDesignMark"];
					}

					if (!(sqlDataReader["JdmFinalCamber"] is System.DBNull))
					{
						swjobDesignMark.JdmFinalCamber = (string)sqlDataReader["JdmFinalCamber"];
					}

					if (!(sqlDataReader["JdmInitialCamber"] is System.DBNull))
					{
						swjobDesignMark.JdmInitialCamber = (string)sqlDataReader["JdmInitialCamber"];
					}

					if (!(sqlDataReader["JdmMold"] is System.DBNull))
					{
						swjobDesignMark.JdmMold = (string)sqlDataReader["JdmMold"];
					}

					if (!(sqlDataReader["JdmStrandEndProfile"] is System.DBNull))
					{
						swjobDesignMark.JdmStrandEndProfile = (string)sqlDataReader["JdmStrandEndProfile"];
					}

					if (!(sqlDataReader["JdmStrandMidProfile"] is System.DBNull))
					{
						swjobDesignMark.JdmStrandMidProfile = (string)sqlDataReader["JdmStrandMidProfile"];
					}

					if (!(sqlDataReader["JdmUserField1"] is System.DBNull))
					{
						swjobDesignMark.JdmUserField1 = (string)sqlDataReader["JdmUserField1"];
					}

					if (!(sqlDataReader["JdmUserField2"] is System.DBNull))
					{
						swjobDesignMark.JdmUserField2 = (string)sqlDataReader["JdmUserField2"];
					}

					if (!(sqlDataReader["JdmUserField3"] is System.DBNull))
					{
						swjobDesignMark.JdmUserField3 = (string)sqlDataReader["JdmUserField3"];
					}

					// `jds` is keyed by the row's `PGuid`, and `Dictionary.Add` throws if two rows
					// carry the same piece GUID or if the key already exists.
					this.jds.Add((System.Guid)sqlDataReader["PGuid"], swjobDesignMark);
				}

				sqlDataReader.Close();
			}

			SqlCommand sqlCommand2 = this.cn.CreateCommand();
			// Reads the whole structural mix-design table, grouped so that identical rows collapse
			// into one with their latest `LastModifyDate`; column 3 (`Description`) is the only
			// value used afterwards.
			sqlCommand2.CommandText = " select [Guid], [ExpirationStatus], [Code3], [Description], [Listing], MAX([LastModifyDate]) \r\n\tfrom [XB].[BPStructuralMixDesign_JT] group by [Guid], [ExpirationStatus], [Code3], [Description], [Listing]\r\n";
			using (System.Data.SqlClient.SqlDataReader sqlDataReader2 = sqlCommand2.ExecuteReader())
			{
				System.Collections.Generic.Dictionary<System.Guid, object[]> dictionary = new System.Collections.Generic.Dictionary<System.Guid, object[]>();
				while (sqlDataReader2.Read())
				{
					// `GetValues` copies as many columns as the row has into the 8-slot array (6
					// here), so slot 0 is the `Guid` key and slot 3 the description.
					object[] array = new object[8];
					sqlDataReader2.GetValues(array);
					// Keyed by `Guid`; `Add` throws if the grouping still yields two rows for one
					// GUID, for instance when their descriptions differ.
					dictionary.Add((System.Guid)array[0], array);
				}

				// Each design mark's GUID fields are resolved to descriptions through this lookup.
				// Every such GUID, including a field left at its default because its column was
				// null, must exist as a key, or the dictionary indexer throws
				// `KeyNotFoundException`.
				foreach (DravoVia.Database.SWJobDesignMark swjobDesignMark2 in this.jds.Values)
				{
					swjobDesignMark2.Jdm28DayName = (string)dictionary[swjobDesignMark2.Jdm28DayStrength][3];
					swjobDesignMark2.JdmAirEntrainmentName = (string)dictionary[swjobDesignMark2.JdmAirEntrainment][3];
					swjobDesignMark2.JdmBlockingLocationName = (string)dictionary[swjobDesignMark2.JdmBlockingLocation][3];
					swjobDesignMark2.JdmConcreteMixCodeName = (string)dictionary[swjobDesignMark2.JdmConcreteMixCode][3];
					swjobDesignMark2.JdmConcreteStrengthName = (string)dictionary[swjobDesignMark2.JdmConcreteStrength][3];
					swjobDesignMark2.JdmConcreteTypeName = (string)dictionary[swjobDesignMark2.JdmConcreteType][3];
					swjobDesignMark2.JdmEndFinish1Name = (string)dictionary[swjobDesignMark2.JdmEndFinish1][3];
					swjobDesignMark2.JdmEndFinish2Name = (string)dictionary[swjobDesignMark2.JdmEndFinish2][3];
					swjobDesignMark2.JdmStrandDescriptionName = (string)dictionary[swjobDesignMark2.JdmStrandDescription][3];
					swjobDesignMark2.JdmStrandPullName = (string)dictionary[swjobDesignMark2.JdmStrandPull][3];
					swjobDesignMark2.JdmStrandTypeName = (string)dictionary[swjobDesignMark2.JdmStrandType][3];
					swjobDesignMark2.JdmTIFFinishName = (string)dictionary[swjobDesignMark2.JdmTIFFinish][3];
				}

				sqlDataReader2.Close();
			}

			System.Text.StringBuilder stringBuilder2 = new System.Text.StringBuilder();
			// Re-queries the same pieces, this time with every column, using the GUID list `list`
			// and configuration list `list3` built for the first query.
			stringBuilder2.Append(" select * from XB.Piece where [PGuid] in (");
			foreach (System.Guid guid in list)
			{
				stringBuilder2.Append(string.Format("'{0}',", guid));
			}

			stringBuilder2.Remove(stringBuilder2.Length - 1, 1);
			stringBuilder2.Append(" ) and [PConfigurationName] in (");
			// `list3` has no duplicates, so `IndexOf` returns each name's own position, and the
			// placeholders here line up with the parameters bound below.
			foreach (string text in list3)
			{
				stringBuilder2.Append("@config" + list3.IndexOf(text) + ",");
			}

			stringBuilder2.Remove(stringBuilder2.Length - 1, 1);
			stringBuilder2.Append(")");
			System.Data.SqlClient.SqlCommand sqlCommand3 = this.cn.CreateCommand();
			sqlCommand3.CommandText = stringBuilder2.ToString();
			// Parameters belong to a single `SqlCommand`, so the same name-to-index bindings are
			// added again for this command.
			for (int i = 0; i < list3.Count; i++)
			{
				sqlCommand3.Parameters.AddWithValue("@config" + i, (object)list3[i] ?? string.Empty);
			}

			using (System.Data.SqlClient.SqlDataReader sqlDataReader3 = sqlCommand3.ExecuteReader())
			{
				while (sqlDataReader3.Read())
				{
					DravoVia.Database.SWPiece swpiece = new DravoVia.Database.SWPiece();
					if (!(sqlDataReader3["PCGX"] is DBNull))
					{
						// These casts unbox, so each must name the exact CLR type the provider
						// returns for that column, e.g. `double` for a SQL `float`; any other type
						// throws `InvalidCastException`.
						swpiece.PCGX = (double)sqlDataReader3["PCGX"];
					}

					if (!(sqlDataReader3["PCGY"] is DBNull))
					{
						swpiece.PCGY = (double)sqlDataReader3["PCGY"];
					}

					if (!(sqlDataReader3["PCGZ"] is DBNull))
					{
						swpiece.PCGZ = (double)sqlDataReader3["PCGZ"];
					}

					if (!(sqlDataReader3["PControlNumber"] is DBNull))
					{
						swpiece.PControlNumber = (string)sqlDataReader3["PControlNumber"];
					}

					if (!(sqlDataReader3["PDesignMark"] is DBNull))
					{
						swpiece.PDesignMark = (System.Guid)sqlDataReader3["PDesignMark"];
					}

					if (!(sqlDataReader3["PDisplayMark"] is DBNull))
					{
						swpiece.PDisplayMark = (string)sqlDataReader3["PDisplayMark"];
					}

					if (!(sqlDataReader3["PEntityType"] is DBNull))
					{
						swpiece.PEntityType = (System.Guid)sqlDataReader3["PEntityType"];
					}

					if (!(sqlDataReader3["PFloorLevel"] is DBNull))
					{
						swpiece.PFloorLevel = (System.Guid)sqlDataReader3["PFloorLevel"];
					}

					if (!(sqlDataReader3["PGuid"] is DBNull))
					{
						swpiece.PGuid = (System.Guid)sqlDataReader3["PGuid"];
					}

					if (!(sqlDataReader3["PIsMaster"] is DBNull))
					{
						swpiece.PIsMaster = (bool)sqlDataReader3["PIsMaster"];
					}

					if (!(sqlDataReader3["PIX"] is DBNull))
					{
						swpiece.PIX = (double)sqlDataReader3["PIX"];
					}

					if (!(sqlDataReader3["PIY"] is DBNull))
					{
						swpiece.PIY = (double)sqlDataReader3["PIY"];
					}

					if (!(sqlDataReader3["PIZ"] is DBNull))
					{
						swpiece.PIZ = (double)sqlDataReader3["PIZ"];
					}

					if (!(sqlDataReader3["PJobLibrary"] is DBNull))
					{
						swpiece.PJobLibrary = (System.Guid)sqlDataReader3["PJobLibrary"];
					}

					if (!(sqlDataReader3["PJobLibraryMold"] is DBNull))
					{
						swpiece.PJobLibraryMold = (System.Guid)sqlDataReader3["PJobLibraryMold"];
					}

					if (!(sqlDataReader3["PLength"] is DBNull))
					{
						swpiece.PLength = (double)sqlDataReader3["PLength"];
					}

					if (!(sqlDataReader3["PParentEntity"] is DBNull))
					{
						swpiece.PParentEntity = (System.Guid)sqlDataReader3["PParentEntity"];
					}

					if (!(sqlDataReader3["PParentEntityType"] is DBNull))
					{
						swpiece.PParentEntityType = (System.Guid)sqlDataReader3["PParentEntityType"];
					}

					if (!(sqlDataReader3["PPieceMark"] is DBNull))
					{
						swpiece.PPieceMark = (System.Guid)sqlDataReader3["PPieceMark"];
					}

					if (!(sqlDataReader3["PPreviousPieceMark"] is DBNull))
					{
						swpiece.PPreviousPieceMark = (System.Guid)sqlDataReader3["PPreviousPieceMark"];
					}

					if (!(sqlDataReader3["PSequenceNumber"] is DBNull))
					{
						swpiece.PSequenceNumber = (string)sqlDataReader3["PSequenceNumber"];
					}

					if (!(sqlDataReader3["PSWComponentName"] is DBNull))
					{
						swpiece.PSWComponentName = (string)sqlDataReader3["PSWComponentName"];
					}

					if (!(sqlDataReader3["PSWConfigurationName"] is DBNull))
					{
						swpiece.PSWConfigurationName = (string)sqlDataReader3["PSWConfigurationName"];
					}

					if (!(sqlDataReader3["PSWModelDocTimeStamp"] is DBNull))
					{
						swpiece.PSWModelDocTimeStamp = (int)sqlDataReader3["PSWModelDocTimeStamp"];
					}

					if (!(sqlDataReader3["PThickness"] is DBNull))
					{
						swpiece.PThickness = (double)sqlDataReader3["PThickness"];
					}

					if (!(sqlDataReader3["PVolume"] is DBNull))
					{
						swpiece.PVolume = (double)sqlDataReader3["PVolume"];
					}

					if (!(sqlDataReader3["PWeight"] is DBNull))
					{
						swpiece.PWeight = (double)sqlDataReader3["PWeight"];
					}

					if (!(sqlDataReader3["PWidth"] is DBNull))
					{
						swpiece.PWidth = (double)sqlDataReader3["PWidth"];
					}

					// The key is read from the row again rather than taken from `swpiece.PGuid`,
					// and `Add` throws on a duplicate piece GUID.
					this.pieces.Add((System.Guid)sqlDataReader3["PGuid"], swpiece);
				}

				sqlDataReader3.Close();
			}

			System.Text.StringBuilder stringBuilder3 = new System.Text.StringBuilder();
			stringBuilder3.Append(" select [PGuid], [PConfigurationName], [PJobLibrary], [PJobLibraryMold], [PDesignMark] from XB.Piece where [PJobLibrary] in (");
			System.Text.StringBuilder stringBuilder4 = new System.Text.StringBuilder();
			// One pass over the cached pieces writes both lists, so they get one entry per piece
			// in the same order, with duplicates kept.
			foreach (DravoVia.Database.SWPiece swpiece2 in this.pieces.Values)
			{
				stringBuilder3.Append(string.Format("'{0}',", swpiece2.PJobLibrary));
				stringBuilder4.Append(string.Format("'{0}',", swpiece2.PGuid));
			}

			stringBuilder3.Remove(stringBuilder3.Length - 1, 1);
			// If `pieces` is empty, this `Remove` runs on an empty builder and throws
			// `ArgumentOutOfRangeException`.
			stringBuilder4.Remove(stringBuilder4.Length - 1, 1);
			System.Data.SqlClient.SqlCommand sqlCommand4 = this.cn.CreateCommand();
			sqlCommand4.CommandText = string.Format(" select [PGuid], [PDesignMark], [PJobLibrary], [PJobLibraryMold] from XB.Piece where [PJobLibrary] in ({0}) and [PJobLibraryMold] in ({1}) ", stringBuilder3, stringBuilder4);
			using (System.Data.SqlClient.SqlDataReader sqlDataReader4 = sqlCommand4.ExecuteReader())
			{
				while (sqlDataReader4.Read())
				{
					System.Guid guid2 = (System.Guid)sqlDataReader4[0];
					System.Guid guid3 = (System.Guid)sqlDataReader4[2];
					System.Guid guid4 = (System.Guid)sqlDataReader4[4];
					this.masterPieces.Add(string.Format("{0}-{1}", guid4, guid3), guid2);
				}

				sqlDataReader4.Close();
			}

			System.Text.StringBuilder stringBuilder5 = new System.Text.StringBuilder();
			// Filters the concrete view on the GUID values gathered in `masterPieces`, whatever
			// has been accumulated in that cache by now.
			stringBuilder5.Append(" select * from XB.VW_Concrete where [PIsMaster] in (");
			foreach (System.Collections.Generic.KeyValuePair<string, System.Guid> keyValuePair in this.masterPieces)
			{
				stringBuilder5.Append(string.Format("'{0}',", keyValuePair.Value));
			}

			stringBuilder5.Remove(stringBuilder5.Length - 1, 1);
			stringBuilder5.Append(")");
			System.Data.SqlClient.SqlCommand sqlCommand5 = this.cn.CreateCommand();
			sqlCommand5.CommandText = stringBuilder5.ToString();
			// Groups concrete records by mix-design GUID, so that one later lookup row can update
			// every record sharing that mix.
			Dictionary<System.Guid, List<SWConcrete>> dictionary2 = new Dictionary<System.Guid, List<SWConcrete>>();
			using (System.Data.SqlClient.SqlDataReader sqlDataReader5 = sqlCommand5.ExecuteReader())
			{
				while (sqlDataReader5.Read())
				{
					// Rows with no parent entity are skipped entirely; they are neither cached in
					// `dc` nor queued for the mix-code lookup.
					if (!(sqlDataReader5["PParentEntity"] is System.DBNull))
					{
						DravoVia.Database.SWConcrete swconcrete = new DravoVia.Database.SWConcrete();
						if (!(sqlDataReader5["PSWComponentName"] is System.DBNull))
						{
							// Component name, mix code, weight and volume are stored as text
							// through `ToString`, so numeric columns keep the provider's default
							// string formatting.
							swconcrete.SWComponentName = sqlDataReader5["PSWComponentName"].ToString();
						}

						if (!(sqlDataReader5["MixCode"] is System.DBNull))
						{
							swconcrete.MixCode = sqlDataReader5["MixCode"].ToString();
						}

						if (!(sqlDataReader5["PWeight"] is System.DBNull))
						{
							swconcrete.Weight = sqlDataReader5["PWeight"].ToString();
						}

						if (!(sqlDataReader5["PVolume"] is System.DBNull))
						{
							swconcrete.Volume = sqlDataReader5["PVolume"].ToString();
						}

						if (!(sqlDataReader5["MixDesignGUID"] is System.DBNull))
						{
							swconcrete.MixCodeGUID = (System.Guid)sqlDataReader5["MixDesignGUID"];
						}

						System.Guid guid5 = (System.Guid)sqlDataReader5["PParentEntity"];
						// `dc` groups concrete records under their parent entity GUID, creating
						// the list when a parent is first seen; several rows for one parent all
						// end up in the same list.
						if (!this.dc.ContainsKey(guid5))
						{
							this.dc.Add(guid5, new System.Collections.Generic.List<DravoVia.Database.SWConcrete>());
						}

						this.dc[guid5].Add(swconcrete);
						// Records whose `MixCodeGUID` equals `Guid.Empty` stay in `dc` with the
						// view's `MixCode`, but are not queued for the replacement below.
						if (swconcrete.MixCodeGUID != System.Guid.Empty)
						{
							if (!dictionary2.ContainsKey(swconcrete.MixCodeGUID))
							{
								dictionary2.Add(swconcrete.MixCodeGUID, new System.Collections.Generic.List<DravoVia.Database.SWConcrete>());
							}

							dictionary2[swconcrete.MixCodeGUID].Add(swconcrete);
						}
					}
				}

				sqlDataReader5.Close();
			}

			// The lookup runs only when some record has a mix-design GUID, so its `in (...)` list
			// is never empty.
			if (dictionary2.Count > 0)
			{
				System.Text.StringBuilder stringBuilder6 = new System.Text.StringBuilder();
				stringBuilder6.Append(" select [Guid], [Code1] from [XB].[BPConcrete_JT] where [Guid] in ( ");
				foreach (System.Guid guid6 in dictionary2.Keys)
				{
					stringBuilder6.Append(string.Format("'{0}',", guid6));
				}

				stringBuilder6.Remove(stringBuilder6.Length - 1, 1);
				stringBuilder6.Append(")");
				System.Data.SqlClient.SqlCommand sqlCommand6 = this.cn.CreateCommand();
				sqlCommand6.CommandText = stringBuilder6.ToString();
				using (System.Data.SqlClient.SqlDataReader sqlDataReader6 = sqlCommand6.ExecuteReader())
				{
					while (sqlDataReader6.Read())
					{
						if (!(sqlDataReader6["PGuid"] is System.DBNull) && !(sqlDataReader6["Code1"] is System.DBNull))
						{
							System.Guid key = (System.Guid)sqlDataReader6["PGuid"];
							if (dictionary2.ContainsKey(key))
							{
								string mixCode = sqlDataReader6["Code1"].ToString();
								// Every record queued under this GUID gets `Code1` in place of the
								// `MixCode` read from the view; a GUID with no matching row keeps
								// the view's value.
								foreach (DravoVia.Database.SWConcrete swconcrete2 in dictionary2[key])
								{
									swconcrete2.MixCode = mixCode;
								}
							}
						}
					}
				}
			}

			System.Text.StringBuilder stringBuilder7 = new System.Text.StringBuilder();
			// Requests one detail row set per cached piece, keyed by `PieceGUID`; if `pieces` is
			// empty, the trailing-comma `Remove` removes the space after `in(` instead of a comma.
			stringBuilder7.Append(" select * from XB.PieceDetail where PieceGUID in( ");
			foreach (DravoVia.Database.SWPiece swpiece3 in this.pieces.Values)
			{
				stringBuilder7.Append(string.Format("'{0}',", swpiece3.PGuid));
			}

			stringBuilder7.Remove(stringBuilder7.Length - 1, 1);
			stringBuilder7.Append(")");
			System.Data.SqlClient.SqlCommand sqlCommand7 = this.cn.CreateCommand();
			sqlCommand7.CommandText = stringBuilder7.ToString();
			using (System.Data.SqlClient.SqlDataReader sqlDataReader7 = sqlCommand7.ExecuteReader())
			{
				while (sqlDataReader7.Read())
				{
					DravoVia.Database.SWPieceDetail swpieceDetail = new DravoVia.Database.SWPieceDetail();
					if (!(sqlDataReader7["PieceGUID"] is System.DBNull))
					{
						swpieceDetail.PieceGUID = (System.Guid)sqlDataReader7["PieceGUID"];
					}

					if (!(sqlDataReader7["PdBed"] is System.DBNull))
					{
						swpieceDetail.PdBed = (string)sqlDataReader7["PdBed"];
					}

					if (!(sqlDataReader7["PdBedPostion"] is System.DBNull))
					{
						swpieceDetail.PdBedPostion = (string)sqlDataReader7["PdBedPostion"];
					}

					if (!(sqlDataReader7["PdBulkHead"] is System.DBNull))
					{
						swpieceDetail.PdBulkHead = (string)sqlDataReader7["PdBulkHead"];
					}

					if (!(sqlDataReader7["PdErectDate"] is System.DBNull))
					{
						// Date columns are unboxed straight to `DateTime`, and `PdPour` to `int`,
						// so they must come back as exactly those types.
						swpieceDetail.PdErectDate = (System.DateTime)sqlDataReader7["PdErectDate"];
					}

					if (!(sqlDataReader7["PdErectionLoad"] is System.DBNull))
					{
						swpieceDetail.PdErectionLoad = (string)sqlDataReader7["PdErectionLoad"];
					}

					if (!(sqlDataReader7["PdErectionZone"] is System.DBNull))
					{
						swpieceDetail.PdErectionZone = (string)sqlDataReader7["PdErectionZone"];
					}

					if (!(sqlDataReader7["PdFirstPassYield"] is System.DBNull))
					{
						swpieceDetail.PdFirstPassYield = (bool)sqlDataReader7["PdFirstPassYield"];
					}

					if (!(sqlDataReader7["PdLoadDate"] is System.DBNull))
					{
						swpieceDetail.PdLoadDate = (System.DateTime)sqlDataReader7["PdLoadDate"];
					}

					if (!(sqlDataReader7["PdManufacturingSequenceNumber"] is System.DBNull))
					{
						swpieceDetail.PdManufacturingSequenceNumber = (string)sqlDataReader7["PdManufacturingSequenceNumber"];
					}

					if (!(sqlDataReader7["PdManufacturingWO"] is System.DBNull))
					{
						swpieceDetail.PdManufacturingWO = (string)sqlDataReader7["PdManufacturingWO"];
					}

					if (!(sqlDataReader7["PdPlanDate"] is System.DBNull))
					{
						swpieceDetail.PdPlanDate = (System.DateTime)sqlDataReader7["PdPlanDate"];
					}

					if (!(sqlDataReader7["PdPostInspector"] is System.DBNull))
					{
						swpieceDetail.PdPostInspector = (string)sqlDataReader7["PdPostInspector"];
					}

					if (!(sqlDataReader7["PdPour"] is System.DBNull))
					{
						swpieceDetail.PdPour = (int)sqlDataReader7["PdPour"];
					}

					if (!(sqlDataReader7["PdPourDate"] is System.DBNull))
					{
						swpieceDetail.PdPourDate = (System.DateTime)sqlDataReader7["PdPourDate"];
					}

					if (!(sqlDataReader7["PdPreInspector"] is System.DBNull))
					{
						swpieceDetail.PdPreInspector = (string)sqlDataReader7["PdPreInspector"];
					}

					if (!(sqlDataReader7["PdQCStatus"] is System.DBNull))
					{
						swpieceDetail.PdQCStatus = (string)sqlDataReader7["PdQCStatus"];
					}

					if (!(sqlDataReader7["PdShipDate"] is System.DBNull))
					{
						swpieceDetail.PdShipDate = (System.DateTime)sqlDataReader7["PdShipDate"];
					}

					if (!(sqlDataReader7["PdStatus"] is System.DBNull))
					{
						swpieceDetail.PdStatus = (string)sqlDataReader7["PdStatus"];
					}

					if (!(sqlDataReader7["PdSupervisor"] is System.DBNull))
					{
						swpieceDetail.PdSupervisor = (string)sqlDataReader7["PdSupervisor"];
					}

					if (!(sqlDataReader7["PdTrailer"] is System.DBNull))
					{
						swpieceDetail.PdTrailer = (string)sqlDataReader7["PdTrailer"];
					}

					// `pieceDetails` holds one detail per piece; `Add` throws if a piece has more
					// than one detail row or is already cached.
					this.pieceDetails.Add(swpieceDetail.PieceGUID, swpieceDetail);
				}

				sqlDataReader7.Close();
			}

			System.Text.StringBuilder stringBuilder8 = new System.Text.StringBuilder();
			// Looks up the piece mark referenced by each cached piece. Pieces that share a mark
			// repeat its GUID in the list, which SQL `in` accepts.
			stringBuilder8.Append("select * from XB.PieceMark where [PmGuid] in( ");
			foreach (DravoVia.Database.SWPiece swpiece4 in this.pieces.Values)
			{
				stringBuilder8.Append(string.Format("'{0}',", swpiece4.PPieceMark));
			}

			stringBuilder8.Remove(stringBuilder8.Length - 1, 1);
			stringBuilder8.Append(")");
			System.Data.SqlClient.SqlCommand sqlCommand8 = this.cn.CreateCommand();
			sqlCommand8.CommandText = stringBuilder8.ToString();
			using (System.Data.SqlClient.SqlDataReader sqlDataReader8 = sqlCommand8.ExecuteReader())
			{
				while (sqlDataReader8.Read())
				{
					DravoVia.Database.SWPieceMark swpieceMark = new DravoVia.Database.SWPieceMark();
					if (!(sqlDataReader8["PmCustomMarkDefined"] is System.DBNull))
					{
						swpieceMark.PmCustomMarkDefined = (bool)sqlDataReader8["PmCustomMarkDefined"];
					}

					if (!(sqlDataReader8["PGuid"] is System.DBNull))
					{
						swpieceMark.PmGuid = (System.Guid)sqlDataReader8["PGuid"];
					}

					if (!(sqlDataReader8["PmMarkNumber"] is System.DBNull))
					{
						swpieceMark.PmMarkNumber = (string)sqlDataReader8["PmMarkNumber"];
					}

					if (!(sqlDataReader8["PmProductParameters"] is System.DBNull))
					{
						// `PmProductParameters` is stored as the raw column value with no cast.
						swpieceMark.PmProductParameters = sqlDataReader8["PmProductParameters"];
					}

					if (!(sqlDataReader8["PmUserDefined"] is System.DBNull))
					{
						swpieceMark.PmUserDefined = (bool)sqlDataReader8["PmUserDefined"];
					}

					// Unlike the earlier caches, a mark already present is kept and the new row is
					// ignored, so repeated mark rows do not throw.
					if (!this.pieceMarks.ContainsKey(swpieceMark.PmGuid))
					{
						this.pieceMarks.Add(swpieceMark.PmGuid, swpieceMark);
					}
				}

				sqlDataReader8.Close();
			}

			// `Success` is set only on the early cache-hit return; a caller reaching this point
			// gets the flag as `SWResult`'s constructor left it, with the outcome shown by the
			// filled caches.
			return swResult;
		}
	}
}
