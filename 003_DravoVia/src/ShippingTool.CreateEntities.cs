/*
 * Builds handling-tree entities for an unnesting document from trailer and equipment settings,
 * storing each setting as a string in the entity's CustomData. GetCreateTrailerEnt and
 * GetCreateEquipmentEnt both need an active document of the UnNesting type and switch its tree to
 * the handling style when needed. On any failed check they show a message and return null. The
 * trailer method adds a new container to the tree and nests the trailer under it. The equipment
 * method nests its entity under an item found from the current selection, while GetRawTrailerEnt
 * fills a trailer entity on a newly constructed XcDoc and leaves the active document alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;

#nullable disable

namespace DravoVia;

public partial class ShippingTool : ToolBase
{
  /// <summary>
  /// Returns the trailer entity, not the container that holds it, so callers get the item that
  /// carries the settings.
  /// </summary>
  public XcEntity GetCreateTrailerEnt(Settings.HandlingSettingTrailerItem trailer)
  {
    XcDoc activeDoc = this._mainVM.ActiveDoc;
    if (activeDoc == null || activeDoc.GetDocType() != eDocType.UnNesting)
    {
      this._mainVM.DisplayMessage(ale.jnh("", 60366));
      return null;
    }
    // The later lookup and insert read ActiveTree, so the tree must be in handling style before
    // they run.
    if (activeDoc.ActiveTree.Style != eTreeStyle.UnNestHandling)
      activeDoc.SetTree(eTreeStyle.UnNestHandling);
    XcTree activeTree = activeDoc.ActiveTree;
    // Finds the last tree item whose image is either of the two container or trailer images. If
    // none matches, xcEntity1 is null.
    XcEntity xcEntity1 = activeTree.Items.LastOrDefault<XcEntity>((Func<XcEntity, bool>) (e => e.ImgSource == ale.jnh("", 60058) || e.ImgSource == ale.jnh("", 60112)));
    XcEntity xcEntity2 = new XcEntity(this._mainVM.ActiveDoc);
    xcEntity2.ImgSource = ale.jnh("", 60058);
    // The new container's number is the matched item's index plus two. For example, a match at
    // index 3 yields 5.
    int num1 = activeTree.Items.IndexOf(xcEntity1) + 2;
    xcEntity2.TreeName = ale.jnh("", 61228) + num1.ToString() + ale.jnh("", 61383);
    // The container goes into the tree first, and the trailer is attached to it as a child at the
    // end.
    activeTree.Items.Add(xcEntity2);
    XcEntity xcEntity3 = new XcEntity(activeDoc);
    xcEntity3.ImgSource = ale.jnh("", 60815);
    xcEntity3.TreeName = trailer.Name;
    xcEntity3.CustomData.Add(ale.jnh("", 61071), 64.ToString());
    // Numbers are written with the invariant culture so the decimal separator does not depend on
    // the machine's locale.
    xcEntity3.CustomData.Add(ale.jnh("", 62616), trailer.Length.ToString((IFormatProvider) System.Globalization.CultureInfo.InvariantCulture));
    xcEntity3.CustomData.Add(ale.jnh("", 60601), trailer.Width.ToString((IFormatProvider) System.Globalization.CultureInfo.InvariantCulture));
    xcEntity3.CustomData.Add(ale.jnh("", 60813), trailer.TrailerType.ToString());
    xcEntity3.CustomData.Add(ale.jnh("", 60136), trailer.StretchStart.ToString((IFormatProvider) System.Globalization.CultureInfo.InvariantCulture));
    xcEntity3.CustomData.Add(ale.jnh("", 62659), trailer.Height.ToString((IFormatProvider) System.Globalization.CultureInfo.InvariantCulture));
    // The float list is joined with a separator, and each value uses its default ToString
    // formatting. An empty list gives an empty string.
    xcEntity3.CustomData.Add(ale.jnh("", 60333), string.Join<float>(ale.jnh("", 63492), (IEnumerable<float>) trailer.TieDownLocations));
    xcEntity3.CustomData.Add(ale.jnh("", 57674), ale.jnh("", 62939));
    xcEntity3.CustomData.Add(ale.jnh("", 62709), trailer.Weight.ToString((IFormatProvider) System.Globalization.CultureInfo.InvariantCulture));
    xcEntity3.CustomData.Add(ale.jnh("", 60597), trailer.CanStretch.ToString());
    // Shipping type 1 stores one value, and any other type stores the alternative.
    if (this.SelectedShippingType == 1)
      xcEntity3.CustomData.Add(ale.jnh("", 57486), ale.jnh("", 63657));
    else
      xcEntity3.CustomData.Add(ale.jnh("", 57486), ale.jnh("", 58640));
    // The belly start and length keys exist only for belly trailers, so readers must not expect
    // them on other types.
    if (trailer.TrailerType == eShippingTrailerType.Belly)
    {
      xcEntity3.CustomData.Add(ale.jnh("", 61316), trailer.BellyStart.ToString((IFormatProvider) System.Globalization.CultureInfo.InvariantCulture));
      xcEntity3.CustomData.Add(ale.jnh("", 59144), trailer.BellyLength.ToString((IFormatProvider) System.Globalization.CultureInfo.InvariantCulture));
    }
    xcEntity3.CustomData.Add(ale.jnh("", 57738), trailer.FSPieceOffset.ToString((IFormatProvider) System.Globalization.CultureInfo.InvariantCulture));
    xcEntity2.AddMoveChild(xcEntity3);
    return xcEntity3;
  }

  /// <summary>
  /// Builds a trailer entity that is not added to any tree and has no shipping-type or CanStretch
  /// entries. Its numbers are formatted with the current culture, so separators follow the
  /// machine's locale.
  /// </summary>
  public XcEntity GetRawTrailerEnt(Settings.HandlingSettingTrailerItem trailer)
  {
    XcEntity rawTrailerEnt = new XcEntity(new XcDoc())
    {
      ImgSource = ale.jnh("", 60112),
      TreeName = trailer.Name
    };
    rawTrailerEnt.CustomData.Add(ale.jnh("", 58235), 64.ToString());
    rawTrailerEnt.CustomData.Add(ale.jnh("", 61038), trailer.Length.ToString());
    rawTrailerEnt.CustomData.Add(ale.jnh("", 58700), trailer.Width.ToString());
    rawTrailerEnt.CustomData.Add(ale.jnh("", 60203), trailer.TrailerType.ToString());
    rawTrailerEnt.CustomData.Add(ale.jnh("", 57361), trailer.StretchStart.ToString());
    rawTrailerEnt.CustomData.Add(ale.jnh("", 59950), trailer.Height.ToString());
    rawTrailerEnt.CustomData.Add(ale.jnh("", 59313), string.Join<float>(ale.jnh("", 60474), (IEnumerable<float>) trailer.TieDownLocations));
    rawTrailerEnt.CustomData.Add(ale.jnh("", 62588), ale.jnh("", 58038));
    rawTrailerEnt.CustomData.Add(ale.jnh("", 60512), ale.jnh("", 62531));
    rawTrailerEnt.CustomData.Add(ale.jnh("", 61114), trailer.Weight.ToString());
    // As in GetCreateTrailerEnt, belly keys are written only for belly trailers.
    if (trailer.TrailerType == eShippingTrailerType.Belly)
    {
      rawTrailerEnt.CustomData.Add(ale.jnh("", 60811), trailer.BellyStart.ToString());
      rawTrailerEnt.CustomData.Add(ale.jnh("", 59053), trailer.BellyLength.ToString());
    }
    rawTrailerEnt.CustomData.Add(ale.jnh("", 61424), trailer.FSPieceOffset.ToString());
    return rawTrailerEnt;
  }

  public XcEntity GetCreateEquipmentEnt(Settings.HandlingSettingEquipmentItem equipment)
  {
    XcDoc activeDoc = this._mainVM.ActiveDoc;
    if (activeDoc == null || activeDoc.GetDocType() != eDocType.UnNesting)
    {
      this._mainVM.DisplayMessage(ale.jnh("", 59070));
      return null;
    }
    if (activeDoc.ActiveTree.Style != eTreeStyle.UnNestHandling)
      activeDoc.SetTree(eTreeStyle.UnNestHandling);
    XcTree activeTree = activeDoc.ActiveTree;
    // Equipment is placed relative to a selection, so without one nothing is created.
    XcEntity selectedEntity = activeDoc.SelectedEntity;
    if (selectedEntity == null)
    {
      this._mainVM.DisplayMessage(ale.jnh("", 62632));
      return null;
    }
    // Resolves the selection to the item that will become the equipment's parent. A missing
    // selection and an unresolved item report the same message.
    XcEntity xcEntity1 = TryToFindItem(selectedEntity, true, true, ale.jnh("", 61189));
    if (xcEntity1 == null)
    {
      this._mainVM.DisplayMessage(ale.jnh("", 62632));
      return null;
    }
    XcEntity xcEntity2 = new XcEntity(activeDoc);
    xcEntity2.ImgSource = ale.jnh("", 58582);
    xcEntity2.TreeName = equipment.Name;
    xcEntity2.CustomData.Add(ale.jnh("", 61078), equipment.Name);
    xcEntity2.CustomData.Add(ale.jnh("", 59917), equipment.EquipmentType.ToString());
    // Width is stored under this key and under two more further down.
    xcEntity2.CustomData.Add(ale.jnh("", 61786), equipment.Width.ToString());
    xcEntity2.CustomData.Add(ale.jnh("", 61930), equipment.Height.ToString());
    xcEntity2.CustomData.Add(ale.jnh("", 62795), equipment.Length.ToString());
    xcEntity2.CustomData.Add(ale.jnh("", 60143), string.Join<float>(ale.jnh("", 60260), (IEnumerable<float>) equipment.LockDownLocations));
    xcEntity2.CustomData.Add(ale.jnh("", 62655), ale.jnh("", 58902));
    xcEntity2.CustomData.Add(ale.jnh("", 57808), ale.jnh("", 62310));
    xcEntity2.CustomData.Add(ale.jnh("", 61910), ale.jnh("", 62310));
    xcEntity2.CustomData.Add(ale.jnh("", 60703), equipment.Width.ToString());
    xcEntity2.CustomData.Add(ale.jnh("", 60324), ale.jnh("", 59478));
    xcEntity2.CustomData.Add(ale.jnh("", 57345), ale.jnh("", 62310));
    xcEntity2.CustomData.Add(ale.jnh("", 59746), ale.jnh("", 62310));
    xcEntity2.CustomData.Add(ale.jnh("", 62629), equipment.Width.ToString());
    xcEntity2.CustomData.Add(ale.jnh("", 57800), ale.jnh("", 62086));
    // Booleans are lowercased, so True is stored as "true".
    xcEntity2.CustomData.Add(ale.jnh("", 59169), equipment.Angled.ToString().ToLower());
    xcEntity2.CustomData.Add(ale.jnh("", 63392), equipment.Angle.ToString());
    xcEntity2.CustomData.Add(ale.jnh("", 62840), equipment.Weight.ToString());
    xcEntity2.CustomData.Add(ale.jnh("", 60001), equipment.Dunnaged.ToString().ToLower());
    xcEntity2.CustomData.Add(ale.jnh("", 59559), equipment.Clearance.ToString());
    if (equipment.CenterTieDown)
      xcEntity2.CustomData.Add(ale.jnh("", 58356), ale.jnh("", 59511));
    else
      xcEntity2.CustomData.Add(ale.jnh("", 58356), ale.jnh("", 58942));
    // The parent must carry this key. Only its two recognised values are copied to the equipment.
    // With any other value no entry is added, but creation still goes on.
    if (xcEntity1.CustomData.ContainsKey(ale.jnh("", 59824)))
    {
      if (xcEntity1.CustomData[ale.jnh("", 59824)] == ale.jnh("", 58235))
        xcEntity2.CustomData.Add(ale.jnh("", 59824), ale.jnh("", 58235));
      else if (xcEntity1.CustomData[ale.jnh("", 59824)] == ale.jnh("", 59236))
        xcEntity2.CustomData.Add(ale.jnh("", 59824), ale.jnh("", 59236));
    }
    else
    {
      // Returning here drops the fully built entity, because it is never attached to the tree.
      this._mainVM.DisplayMessage(ale.jnh("", 60950));
      return null;
    }
    // The equipment becomes a child of the resolved item only after every check has passed.
    xcEntity1.AddMoveChild(xcEntity2);
    return xcEntity2;
  }
}
