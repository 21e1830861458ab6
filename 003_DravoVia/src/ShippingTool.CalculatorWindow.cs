/*
 * Computes the tandem and kingpin reactions for a piece carried on a selected trailer, and drives
 * the calculator window that shows them. OpenWindow first resets the tool's fields and
 * collections. It then reads the trailer's custom data and the piece's geometry and properties
 * into feet-based fields, fills the spreader collection, calls Recalculate and shows a non-modal
 * window. Calculate reads those fields and both entity collections and writes the reaction, total
 * weight and moment strings. SetCommands routes changes to both collections, and to every item
 * added to them, into ShippingTool_PropertyChanged. OnActiveDocChanged refreshes trailer and
 * equipment geometry when the document changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public partial class ShippingTool : ToolBase
    {
        /// <summary>
        /// Checks main first, then the first of its direct children whose image is in the list,
        /// then its parent, and returns the first match or null. Grandchildren are never searched.
        /// A null main returns null before imageSources is touched.
        /// </summary>
        public static XcEntity TryToFindItem(XcEntity main, bool searchChildren, bool searchParent, List<string> imageSources)
        {
            if (main == null)
            {
                return null;
            }

            if (imageSources.Contains(main.ImgSource))
            {
                return main;
            }

            if (searchChildren)
            {
                var SearchChild = main.Children.Where(x => imageSources.Contains(x.ImgSource)).FirstOrDefault();
                if (SearchChild != null)
                {
                    return SearchChild;
                }
            }

            if (searchParent && main.Parent != null && imageSources.Contains(main.Parent.ImgSource))
            {
                return main.Parent;
            }

            return null;
        }

        protected override void OnActiveDocChanged(XcDoc doc)
        {
            // Both the document and its tree must exist, or nothing is refreshed.
            if (_mainVM.ActiveDoc != null && _mainVM.ActiveDoc.ActiveTree != null)
            {
                List<XcEntity> mainItems = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems();

                // An entity counts as a trailer or as equipment by the images of its direct
                // children, not its own image. An entity with both kinds of child lands in both
                // lists and gets both updates.
                List<XcEntity> trailers = mainItems.Where(x => x.Children.Any(y => y.ImgSource == ImageLib.Shape)).ToList();
                List<XcEntity> equipment = mainItems.Where(x => x.Children.Any(y => y.ImgSource == ImageLib.ModelL)).ToList();

                foreach (XcEntity trailer in trailers)
                {
                    UpdateTrailerGeometry(trailer);
                }

                foreach (XcEntity operation in equipment)
                {
                    UpdateEquipmentGeometry(operation);
                }
            }
        }

        private void SetCommands()
        {
            AddWeightCommand = Command.CreateNew(AddWeightCommandMethod, "Add Weight Command");
            RemoveWeightCommand = Command.CreateNew(RemoveWeightCommandMethod, "Remove Weight Command");
            ShippingCalculatorCommand = Command.CreateNew(OpenWindow, "Shipping Calculator Command");
            // The tool's own property changes and item property changes go to the same handler.
            // Calling this method twice would subscribe every handler a second time.
            this.PropertyChanged += ShippingTool_PropertyChanged;
            this._spreaderEntities.CollectionChanged += EntityList_CollectionChanged;
            this._addedWeights.CollectionChanged += EntityList_CollectionChanged;
        }

        private void Calculate()
        {
            // Spreaders flagged PieceAtSupport are left out of the end-support search and are
            // added later as point loads. If no spreader is unflagged, Min throws
            // InvalidOperationException.
            var CalculatorSpreaderEntitiesNoPA = _spreaderEntities.Where(x => x.PieceAtSupport == false).ToList();
            // Despite the names, the smallest DistFromPieceStart marks the tandem-side spreader
            // and the largest marks the kingpin-side one. On ties, FirstOrDefault keeps the
            // earliest in collection order.
            double FarthestSpreaderFromTandem = CalculatorSpreaderEntitiesNoPA.Min(x => x.DistFromPieceStart);
            double FarthestSpreaderFromKingpin = CalculatorSpreaderEntitiesNoPA.Max(x => x.DistFromPieceStart);
            var ClosestToTandem = CalculatorSpreaderEntitiesNoPA.Where(x => x.DistFromPieceStart == FarthestSpreaderFromTandem).FirstOrDefault();
            var ClosestToKingpin = CalculatorSpreaderEntitiesNoPA.Where(x => x.DistFromPieceStart == FarthestSpreaderFromKingpin).FirstOrDefault();

            double TandemRxn;
            double KingpinRxn;
            double MomentApplied;
            double TandemWeight = ClosestToTandem.Weight;
            double KingpinWeight = ClosestToKingpin.Weight;
            // The 10.5 cradle shift matches the 10.5 that OpenWindow adds to _spreadLocation for
            // this trailer type. Distances and span therefore move together.
            double cradleOffset = _trailerType == "XCELERADLE STEP DECK" ? 10.5 : 0;
            double ChassisWeight = _tractorWeight;
            // Every lever arm is moved by the same piece-start offset, cradle shift and deck
            // offset, so all moments are taken about one common origin.
            double DistanceToTandem = ClosestToTandem.DistFromPieceStart + cradleOffset + _pieceStartOffset - _deckOffset;
            double DistanceToKingpin = ClosestToKingpin.DistFromPieceStart + cradleOffset + _pieceStartOffset - _deckOffset;
            // This span is the divisor of the moment balance below. If it comes out zero, the
            // double division yields infinity or NaN rather than throwing.
            double PieceLength = _spreadLocation - _wheelHeight - _deckOffset;
            List<double> AdditionalWeightList = new List<double>();
            List<double> AdditionalDistanceList = new List<double>();

            foreach (ShippingCalculatorSupportEntity entity in _addedWeights)
            {
                AdditionalWeightList.Add(entity.Weight);
                AdditionalDistanceList.Add(entity.DistFromPieceStart + _pieceStartOffset + cradleOffset - _deckOffset);
            }

            // At-support spreaders are treated exactly like user-added weights: each becomes a
            // point load at its shifted distance.
            foreach(ShippingCalculatorSupportEntity entity in _spreaderEntities.Where(x => x.PieceAtSupport == true).ToList())
            {
                AdditionalWeightList.Add(entity.Weight);
                AdditionalDistanceList.Add(entity.DistFromPieceStart + _pieceStartOffset + cradleOffset - _deckOffset);
            }

            double SpreadTandemArm;
            double SpreadKingpinArm;

            // When the mark is not at the front, the support position is mirrored across the piece
            // length before the arms are measured.
            if (MarkAtFront)
            {
                SpreadTandemArm = _supportPosition - ClosestToTandem.DistFromPieceStart;
                SpreadKingpinArm = ClosestToKingpin.DistFromPieceStart - _supportPosition;
            }
            else
            {
                SpreadTandemArm = _pieceLength - _supportPosition - ClosestToTandem.DistFromPieceStart;
                SpreadKingpinArm = ClosestToKingpin.DistFromPieceStart - (_pieceLength - _supportPosition);
            }

            // Lever rule: the chassis weight is split between the two end spreaders in inverse
            // proportion to their arms. For example, with support at 20, tandem spreader at 10,
            // kingpin spreader at 40 and chassis 3000, the arms are 10 and 20, so TandemLoad =
            // 20*3000/30 = 2000. With zero spreader weights, KingpinLoad = 1000.
            double TandemLoad = SpreadKingpinArm * ChassisWeight / (SpreadTandemArm + SpreadKingpinArm) + TandemWeight;
            double KingpinLoad = ChassisWeight - TandemLoad + KingpinWeight;

            double TotalReactionRight = 0;
            double TotalWeightRight = 0;
            for (int i = 0; i < AdditionalWeightList.Count; i++)
            {
                TotalReactionRight = TotalReactionRight + (AdditionalWeightList[i] * AdditionalDistanceList[i]);
                TotalWeightRight = TotalWeightRight + AdditionalWeightList[i];
            }

            // Moment balance about the origin gives the tandem reaction. The kingpin reaction is
            // then whatever keeps the vertical loads in equilibrium.
            TandemRxn = ((TandemLoad * DistanceToTandem) + TotalReactionRight + (KingpinLoad * DistanceToKingpin)) / PieceLength;
            KingpinRxn = TandemLoad + TotalWeightRight + KingpinLoad - TandemRxn;

            MomentApplied = KingpinRxn * DistanceToTandem;

            float HeelAdjusterSearch = 0;
            float KingpinAdjusterSearch = 0;

            // Each heel/kingpin pair sums to 1, so the full target weight is split between the two
            // reactions. For the off-angle deck, 0.016 per unit of _hardwareAngle moves from
            // kingpin to heel; an angle of 5 gives 0.4855 and 0.5145. Any other type leaves both
            // factors at 0, so the target weight is ignored.
            switch(_trailerType)
            {
                case "INTERLAKE STEP DECK":
                    {
                        HeelAdjusterSearch = 0.4055f;
                        KingpinAdjusterSearch = 0.5945f;
                        break;
                    }
                case "INTERLAKE STEP DECK OFF ANG":
                    {
                        float Added = _hardwareAngle * 0.016f;
                        HeelAdjusterSearch = 0.4055f + Added;
                        KingpinAdjusterSearch = 0.5945f - Added;
                        break;
                    }
                case "XCELERADLE STEP DECK":
                    {
                        HeelAdjusterSearch = 0.7174f;
                        KingpinAdjusterSearch = 0.2826f;
                        break;
                    }
            }

            TandemRxn = TandemRxn + (_targetWeight * HeelAdjusterSearch);
            KingpinRxn = KingpinRxn + (_targetWeight * KingpinAdjusterSearch);

            // The fixed 4.5 tridem adder applies only to non-Xceleradle trailers and only to the
            // tandem side.
            double TandemAdder = _trailerType != "XCELERADLE STEP DECK" && AxleType == eAxleTypes.TRIDEM ? 4.5 : 0;
            TandemRxn = TandemRxn + TandemAdder;

            TandemRxn = Math.Round(TandemRxn, 2);
            KingpinRxn = Math.Round(KingpinRxn, 2);

            this.TandemReaction = Math.Round(TandemRxn, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            this.KingpinReaction = Math.Round(KingpinRxn, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            this.TotalWeight = Math.Round(TandemRxn + KingpinRxn + _extraWeight, 2).ToString();
            // A moment is reported only for the Xceleradle step deck; every other type shows
            // "N/A".
            if (_trailerType == "XCELERADLE STEP DECK")
            {
                this.AppliedMoment = Math.Round(MomentApplied, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                this.AppliedMoment = "N/A";
            }
        }

        public void OpenWindow()
        {
            // These resets keep values from an earlier opening from leaking in when one of the
            // early returns below leaves the window unopened.
            _pieceStartOffset = 0;
            _tractorWeight = 0;
            _pieceLength = 0;
            _supportPosition = 0;
            gcp = null;
            _selectedAddedWeight = null;
            trailerShipXcEntity = null;
            _spreadLocation = 0;
            _extraWeight = 0;
            _deckOffset = 0;
            _wheelHeight = 0;
            gcx = "";
            gcy = "";
            gcz = "";
            _targetWeight = 0;
            _trailerType = "";
            _hardwareAngle = 0;

            // Clearing raises a Reset collection change, which only fires the list
            // property-changed notification.
            _spreaderEntities.Clear();
            _addedWeights.Clear();
            XcDoc activeDoc = _mainVM.ActiveDoc;

            if (activeDoc == null)
            {
                _mainVM.DisplayMessage("You must have a document open");
                return;
            }

            XcEntity selectedE = activeDoc.GetSelectedEntities().FirstOrDefault();

            // The trailer may be the selected entity itself, one of its children or its parent.
            XcEntity selectedTrailer = TryToFindItem(selectedE, true, true, new List<string> { ImageLib.Shape });

            if (selectedTrailer == null)
            {
                _mainVM.DisplayMessage("You must have a trailer selected");
                return;
            }

            trailerShipXcEntity = selectedTrailer;

            XcEntity pdaEntity = XcUtils.GetPAConcreteEntity(activeDoc.ActiveTree.Items);

            if (pdaEntity == null || pdaEntity.Geometry == null)
            {
                _mainVM.DisplayMessage("You must have piece selected to get this calculation");
                return;
            }

            XcExtents extents = pdaEntity.Geometry.GetExtents(true);

            bool DirectionFlag = false;
            // A missing or non-boolean FrontFlag aborts the opening, because every later offset
            // depends on the direction.
            if(selectedTrailer.CustomData.ContainsKey("FrontFlag"))
            {
                if (!bool.TryParse(selectedTrailer.CustomData["FrontFlag"], out DirectionFlag))
                {
                    _mainVM.DisplayMessage("Pathview Tab failed to parse go back to it");
                    return;
                }
            }
            else
            {
                _mainVM.DisplayMessage("Pathview Tab failed to parse go back to it");
                return;
            }

            //TrailerType
            if (trailerShipXcEntity.CustomData.ContainsKey("TrailerType"))
            {
                _trailerType = trailerShipXcEntity.CustomData["TrailerType"];
                if (_trailerType == "TypeIDKError")
                {
                    _mainVM.DisplayMessage("I don't recognize this equipment go to Pathview and confirm it's one of the three equipment types");
                    return;
                }
                else if (_trailerType == "INTERLAKE STEP DECK" && trailerShipXcEntity.CustomData.ContainsKey("Hardware") && trailerShipXcEntity.CustomData["Hardware"] != "0")
                {
                    _trailerType = "INTERLAKE STEP DECK OFF ANG";
                    float.TryParse(trailerShipXcEntity.CustomData["Hardware"], out _hardwareAngle);
                }
            }
            else
            {
                _mainVM.DisplayMessage("I don't recognize this equipment go to Pathview and confirm it's one of the three equipment types");
                return;
            }

            // The trailer's first object point, in world space, is the reference for where the
            // piece starts. With DirectionFlag set, the gap is measured from the piece's MaxX;
            // otherwise it is measured up to its MinX.
            XcVector3 pointZero = XcVector3.TransformPosition(selectedTrailer.ObjPoints[0], selectedTrailer.Transform);
            float valueZero = 0;
            if (DirectionFlag)
            {
                valueZero = pointZero.X - extents.MaxX;
            }
            else
            {
                valueZero = extents.MinX - pointZero.X;   
            }
            _pieceStartOffset = Math.Round(GeomUtils.MetersToFeet(valueZero), 4);

            PropertyItem prop_truckWeight = pdaEntity.Properties.FirstOrDefault(x => x.Name == "Tractor Weight");
            if (prop_truckWeight != null)
            {
                string truckWeight = prop_truckWeight.Value;
                double value = 0;
                // Unparsable weight text leaves value at 0, so the tractor weight becomes 0
                // instead of failing.
                double.TryParse(truckWeight, out value);
                _tractorWeight = Math.Round(value / 453.592369999995, 2);
            }

            _pieceLength = Math.Round(GeomUtils.MetersToFeet(extents.LengthX), 4);

            PropertyItem prop_supdef = pdaEntity.Properties.FirstOrDefault(x => x.Name == "Seat Loc Variable");
            PropertyItem prop_searchTabXoffset = pdaEntity.Properties.FirstOrDefault(x => x.Name == "Search Tab X Offset Search");
            PropertyItem prop_searchTabZoffset = pdaEntity.Properties.FirstOrDefault(x => x.Name == "Search Tab Z Offset Search");
            // If any of the three properties is missing, _supportPosition stays at the 0 set
            // above. If one is present but not numeric, float.Parse throws.
            if (prop_supdef != null && prop_searchTabXoffset != null && prop_searchTabZoffset != null)
            {
                // The vector is built from X offset, Z offset and seat location, in that order,
                // and is moved into world space by the first mesh's transform.
                XcVector3 supportPosition = new XcVector3(float.Parse(prop_searchTabXoffset.Value), float.Parse(prop_searchTabZoffset.Value), float.Parse(prop_supdef.Value));
     
                supportPosition = XcVector3.TransformPosition(supportPosition, (pdaEntity.Geometry as XcModel).Meshes[0].Transform);
                var SearchTab = TryToFindItem(selectedE, true, false, new List<string> { ImageLib.Operation })?.Geometry as XcAnnotation;

                // A two-point search-tab annotation whose start lies at the piece origin's X keeps
                // the support X as measured. Otherwise the support is mirrored across the piece
                // length. With no such annotation, the measured X is used.
                if (SearchTab != null && SearchTab.AnnotationOutlineType == eAnnotationOutlineType.TwoPoint)
                {
                    if (GeomUtils.FloatEquals(XcVector3.TransformPosition(SearchTab.OutlineStartPoint, (pdaEntity.Geometry as XcModel).Meshes[0].Transform).X, pdaEntity.Origin.X))
                    {
                        _supportPosition = Math.Round(GeomUtils.MetersToFeet(supportPosition.X), 2);
                    }
                    else
                    {
                        _supportPosition = Math.Round(GeomUtils.MetersToFeet(pdaEntity.Geometry.GetExtents(true).LengthX - supportPosition.X), 2);
                    }
                }
                else
                {
                    _supportPosition = Math.Round(GeomUtils.MetersToFeet(supportPosition.X), 2);
                }
            }

            XcFace markEnd = XcUtils.GetMarkEnd(activeDoc);

            if (markEnd != null)
            {
                XcExtents meshExtents = markEnd.GetExtents(true);

                // The mark end is assigned to whichever piece end its MinX is nearer to: 0 for the
                // MinX end, 1 for the MaxX end. DirectionFlag flips this, and -1 means no mark end
                // was found.
                float front = (float)Math.Abs(meshExtents.MinX - extents.MinX);
                float back = (float)Math.Abs(meshExtents.MinX - extents.MaxX);
                _markEndSide = (front < back) ? 0 : 1;
                if (DirectionFlag)
                {
                    _markEndSide = (_markEndSide == 0) ? 1 : 0;
                }
            }
            else
            {
                _markEndSide = -1;
            }

            // Each Add raises CollectionChanged, so every spreader is subscribed to the property
            // handler as it is inserted.
            foreach (XcEntity entity in selectedTrailer.Children.Where(x => x.ImgSource == ImageLib.Default))
            {
                _spreaderEntities.Add(new ShippingCalculatorSupportEntity(entity, pdaEntity, DirectionFlag));
            }

            if (trailerShipXcEntity.CustomData.ContainsKey("SpreadLocX"))
            {
                double value = 0;
                double.TryParse(trailerShipXcEntity.CustomData["SpreadLocX"], out value);
                _spreadLocation = value;
            }

            // When hardware is present, HardwareWeight is added to the spread location, not to any
            // weight.
            if (trailerShipXcEntity.CustomData.ContainsKey("Hardware") && trailerShipXcEntity.CustomData.ContainsKey("HardwareWeight") && trailerShipXcEntity.CustomData["Hardware"] != "0")
            {
                double value = 0;
                double.TryParse(trailerShipXcEntity.CustomData["HardwareWeight"], out value);
                _spreadLocation += value;
            }
            _spreadLocation = Math.Round(_spreadLocation, 2);

            if (trailerShipXcEntity.CustomData.ContainsKey("TargetWeight"))
            {
                double value = 0;
                double.TryParse(trailerShipXcEntity.CustomData["TargetWeight"], out value);
                _targetWeight = value;
            }

            // The Xceleradle uses a fixed wheel height of 11 and the 10.5 cradle shift. Other
            // types read the wheel height in inches and keep 0 if it is missing or unparsable.
            if (_trailerType == "XCELERADLE STEP DECK")
            {
                _stepDeckCradle = 1;
                _wheelHeight = 11;

                _spreadLocation = _spreadLocation + 10.5;
                _spreadLocation = Math.Round(_spreadLocation, 2);
            }
            else
            {
                float value;
                if (trailerShipXcEntity.CustomData.ContainsKey("PSCosWheelheight") && float.TryParse(trailerShipXcEntity.CustomData["PSCosWheelheight"], out value))
                {
                    _wheelHeight = GeomUtils.InchesToFeet(value);
                } 
            }

            if (_trailerType == "XCELERADLE STEP DECK")
            {
                _deckOffset = 2;
            }
            else
            {
                _deckOffset = 3;
            }


            // All fields must be filled before this point, because the recalculation reads them.
            Recalculate();

            ShippingCalculatorWindow dlg = new ShippingCalculatorWindow(this);
            _mainVM.SnapWindowLocation(dlg);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            // Show returns at once, so the window stays live and later edits recalculate through
            // the change handlers.
            dlg.Show();
        }

        private void RemoveWeightCommandMethod()
        {
            // With nothing selected, the remove does nothing. A successful remove raises
            // CollectionChanged, which refreshes the list binding.
            if (_selectedAddedWeight != null)
            {
                _addedWeights.Remove(_selectedAddedWeight);
            }
        }

        private void AddWeightCommandMethod()
        {
            // A blank support entity is appended; the Add event subscribes it to property changes
            // before the notification fires.
            _addedWeights.Add(new ShippingCalculatorSupportEntity());

            FirePropertyChanged("CalculatorPASupportEntities");
        }

        private void EntityList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add events subscribe items. Both collections share this handler, and either one
            // raises the same CalculatorSpreaderEntities notification, whatever the action.
            if(e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach(ShippingCalculatorSupportEntity PASE in e.NewItems)
                {
                    PASE.PropertyChanged += ShippingTool_PropertyChanged;
                }
            }
            FirePropertyChanged("CalculatorSpreaderEntities");
        }
    }
}
