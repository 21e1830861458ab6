/*
 * Lists diagnostic facts about the active document and its selected entity as name/value rows for
 * a window bound to this tool. OnStart creates the window with the tool as its data context and
 * fills the rows. After that, each SelectedEntity change on the active document rebuilds the rows
 * from scratch while the tool is active. Document rows come first, then entity rows, then geometry
 * and layer rows, and the entity's custom data goes to a separate string list.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DravoVia
{
    public class TreeItemInfoTool : ToolBase
    {
        public ObservableCollection<ItemInfo> Items { get; } = [];
        public ObservableCollection<string> CustomData { get; } = [];

        public TreeItemInfoTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Tier1, eDocType.None3dg, eTreeStyle.Standard, "", eCommandLocation._unknown, eCyteRelRequirements.None)
        {

        }
        protected override void OnStart()
        {
            Window = new TreeItemInfoWindow(_mainVM);
            Window.DataContext = this;
            UpdateProperties();
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            // Changes are ignored while the tool is inactive, so an inactive tool does no work.
            if (!IsActive)
                return;

            if (_mainVM.ActiveDoc == null)
                return;

            if (propertyName == "SelectedEntity")
                UpdateProperties();
        }

        private void UpdateProperties()
        {
            // Both lists are emptied first, so an early return below leaves them empty or partly
            // filled rather than holding rows from the previous selection.
            Items.Clear();
            CustomData.Clear();    

            XcDoc doc = _mainVM.ActiveDoc;

            if (doc == null)
                return;

            Items.Add(new ItemInfo("  Application", doc.GetApplcationType().ToString()));
            Items.Add(new ItemInfo("  Doc Type", doc.GetDocType().ToString()));
            Items.Add(new ItemInfo("  Doc Access Mode", doc.DocAccessMode.ToString()));
            string trackerType;

            // The CyteRel row reads " (AWP) - Connected" for a connected Database.CyteRelService,
            // " (CSV) - Not Connected" for any other service that is not connected, and "None"
            // when there is no service.
            if (_mainVM.CyteRelManager.CyteRelService != null)
            {
                if (_mainVM.CyteRelManager.CyteRelService is Database.CyteRelService)
                    trackerType = " (AWP)";
                else
                    trackerType = " (CSV)";

                if (_mainVM.CyteRelManager.CyteRelService.IsConnected)
                    trackerType += " - Connected";
                else
                    trackerType += " - Not Connected";
            }
            else
                trackerType = "None";

            Items.Add(new ItemInfo("  CyteRel", trackerType));

            XcEntity ent = doc.SelectedEntity;

            // With no selection, only the four document rows remain: application, doc type, access
            // mode and CyteRel.
            if (ent == null)
                return;

            Items.Add(new ItemInfo("  TreeName", ent.TreeName));
            Items.Add(new ItemInfo("  IsTreeNameReadOnly", ent.IsTreeNameReadOnly.ToString()));
            // A missing parent still adds the row, with a null value.
            Items.Add(new ItemInfo("  Parent", ent.Parent?.TreeName));

            if (ent.IfcObj != null)
                Items.Add(new ItemInfo("  Ifc Hierarchy", XcUtils.GetFullHierarchy(ent.IfcObj)));
            else
                Items.Add(new ItemInfo("  Ifc Hierarchy", null));

            Items.Add(new ItemInfo("  ImgSource", ent.ImgSource));
            Items.Add(new ItemInfo("  Badge", ent.BadgeSource));

            if (IsEntityBlockout(ent))
                Items.Add(new ItemInfo("  Object Type Detail", ent.ObjectType + " ** BLOCKOUT ** "));
            else
                Items.Add(new ItemInfo("  Object Type Detail", ent.ObjectType));

            Items.Add(new ItemInfo("  Code", ent.GetCode()));
            Items.Add(new ItemInfo("  Part Name", XcUtils.GetEntityPartName(ent)));
            Items.Add(new ItemInfo("  STWDescription", ent.StWDescription));
            Items.Add(new ItemInfo("  Mark Number", ent.MarkNumber));

            Items.Add(new ItemInfo("  IsConcreteEntity", XcUtils.IsConcreteEntity(ent).ToString()));
            Items.Add(new ItemInfo("  IsDualDeck", XcUtils.IsDualDeck(ent).ToString()));

            Items.Add(new ItemInfo("  ID", ent.ID.ToString()));
            Items.Add(new ItemInfo("  Guid", ent.Guid.ToString()));

            if (ent.IfcGuid != null)
                Items.Add(new ItemInfo("  IfcGuid", ent.IfcGuid.ToString()));
            else
                Items.Add(new ItemInfo("  IfcGuid", null));

            if (ent.Geometry != null)
            {
                XcGeometry geom = ent.Geometry;
                string geomType = geom.GetType().Name;

                Items.Add(new ItemInfo("  Geometry", geomType + " " + geom.IsVisible.ToString() + " " + geom.DrawColor.ToString()));

                // Only the first scene layer whose geometry list contains this exact geometry is
                // reported, as the layer key plus that layer's visibility.
                foreach (var pair in _mainVM.Scene.GetLayers())
                {
                    if (pair.Value.Geometry.Contains(geom))
                    {
                        Items.Add(new ItemInfo("  IsActive", pair.Key + " " + pair.Value.IsVisible.ToString()));
                        break;
                    }
                }

            }

            Items.Add(new ItemInfo("  LaserLayer", ent.LaserLayer));
            Items.Add(new ItemInfo("  Link", ent.Link));
            Items.Add(new ItemInfo("  ObjPath", ent.ObjPath));
            // Each custom data pair becomes one "key  =  value" string; for example, key "Zone"
            // with value "3" becomes "Zone  =  3".
            foreach (var kw in ent.CustomData)
            {
                string text = kw.Key + "  =  " + kw.Value;
                CustomData.Add(text);
            }
        }

        /// <summary>
        /// Reports a blockout when any property's lower-cased name equals "is blockout"; the
        /// property's value is never read, so an "Is Blockout" property set to false still counts.
        /// </summary>
        private bool IsEntityBlockout(XcEntity ent)
        {
            if (ent.Properties.Count > 0)
            {
                if (ent.Properties.Where(a => a.Name.ToLower() == "is blockout").FirstOrDefault() != null)
                    return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Label/text pair for one row; Value may be null, as several rows above pass null.
    /// </summary>
    public class ItemInfo
    {
        private string _name;
        private string _value;
        public string Name { get => _name; set => _name = value; }
        public string Value { get => _value; set => _value = value; }

        public ItemInfo(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

}
