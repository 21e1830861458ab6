/*
 * Fills in default custom-data values on a crane entity for any key it lacks, and flips the user's
 * persisted crane view setting. After the flip, the setting is saved unless the app is unit
 * testing, and the crane model is rebuilt from the active document's selected entity.
 */
using System.Drawing.Printing;
using Microsoft.Office.Interop.Excel;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Database;
using DravoVia.Geometry;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia
{
	public partial class ErectionManager : ViewModelBase
	{
		/// <summary>
		/// Each key is written only when absent, so values already on the crane are never
		/// overwritten and repeated calls change nothing. The defaults are the strings "0", "1",
		/// "false" or empty.
		/// </summary>
		private void SetEntityAttributes(XcEntity crane)
		{
			if (!crane.CustomData.ContainsKey("AMR"))
			{
				crane.CustomData["AMR"] = "0";
			}
			if (!crane.CustomData.ContainsKey("AXN"))
			{
				crane.CustomData["AXN"] = "1";
			}
			if (!crane.CustomData.ContainsKey("ANR"))
			{
				crane.CustomData["ANR"] = string.Empty;
			}
			if (!crane.CustomData.ContainsKey("AFX"))
			{
				crane.CustomData["AFX"] = string.Empty;
			}
			if (!crane.CustomData.ContainsKey("AOT"))
			{
				crane.CustomData["AOT"] = "0";
			}
			if (!crane.CustomData.ContainsKey("APersonnel"))
			{
				crane.CustomData["APersonnel"] = "false";
			}
			if (!crane.CustomData.ContainsKey("AOrgChart"))
			{
				crane.CustomData["AOrgChart"] = "0";
			}
			if (!crane.CustomData.ContainsKey("ASR"))
			{
				crane.CustomData["ASR"] = "0";
			}
			if (!crane.CustomData.ContainsKey("ADCD"))
			{
				crane.CustomData["ADCD"] = string.Empty;
			}
			if (!crane.CustomData.ContainsKey("AReeving"))
			{
				crane.CustomData["AReeving"] = string.Empty;
			}
			if (!crane.CustomData.ContainsKey("ALoadTest"))
			{
				crane.CustomData["ALoadTest"] = string.Empty;
			}
			if (!crane.CustomData.ContainsKey("AReHeight"))
			{
				crane.CustomData["AReHeight"] = string.Empty;
			}
			if (!crane.CustomData.ContainsKey("ANotes"))
			{
				crane.CustomData["ANotes"] = string.Empty;
			}
		}

		/// <summary>
		/// Does nothing at all when MVM is null.
		/// </summary>
		private void ToggleCraneViewState()
		{
			if (MVM == null)
			{
				return;
			}
			MVM.Settings.UserSettings.PersistantCraneViewState = !MVM.Settings.UserSettings.PersistantCraneViewState;
			// During unit tests the toggle stays in memory only and no settings are written.
			if (!MVM.IsUnitTesting)
			{
				MVM.Settings.Save();
			}
			// Without an active document the setting still flips, but no crane model is refreshed.
			if (MVM.ActiveDoc != null)
			{
				UpdateCraneModel(MVM.ActiveDoc.SelectedEntity);
			}
		}
	}
}
