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
            if (_mainVM.ActiveDoc != null && _mainVM.ActiveDoc.ActiveTree != null)
            {
                List<XcEntity> mainItems = _mainVM.ActiveDoc.ActiveTree.GetFlatTreeItems();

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
            this.PropertyChanged += ShippingTool_PropertyChanged;
            this.gco.CollectionChanged += EntityList_CollectionChanged;
            this.gcw.CollectionChanged += EntityList_CollectionChanged;
        }

        private void Calculate()
        {
            var CalculatorSpreaderEntitiesNoPA = gco.Where(x => x.PieceAtSupport == false).ToList();
            double FarthestSpreaderFromTandem = CalculatorSpreaderEntitiesNoPA.Min(x => x.DistFromPieceStart);
            double FarthestSpreaderFromKingpin = CalculatorSpreaderEntitiesNoPA.Max(x => x.DistFromPieceStart);
            var ClosestToTandem = CalculatorSpreaderEntitiesNoPA.Where(x => x.DistFromPieceStart == FarthestSpreaderFromTandem).FirstOrDefault();
            var ClosestToKingpin = CalculatorSpreaderEntitiesNoPA.Where(x => x.DistFromPieceStart == FarthestSpreaderFromKingpin).FirstOrDefault();

            double TandemRxn;
            double KingpinRxn;
            double MomentApplied;
            double TandemWeight = ClosestToTandem.Weight;
            double KingpinWeight = ClosestToKingpin.Weight;
            double FixTimingOfMarkImportsInPathview = gdc == "XCELERADLE STEP DECK" ? 10.5 : 0;
            double ChassisWeight = gcl;
            double DistanceToTandem = ClosestToTandem.DistFromPieceStart + FixTimingOfMarkImportsInPathview + gck - gcu;
            double DistanceToKingpin = ClosestToKingpin.DistFromPieceStart + FixTimingOfMarkImportsInPathview + gck - gcu;
            double PieceLength = gcs - gcv - gcu;
            List<double> AdditionalWeightList = new List<double>();
            List<double> AdditionalDistanceList = new List<double>();

            foreach (ShippingCalculatorSupportEntity entity in gcw)
            {
                AdditionalWeightList.Add(entity.Weight);
                AdditionalDistanceList.Add(entity.DistFromPieceStart + gck + FixTimingOfMarkImportsInPathview - gcu);
            }

            foreach(ShippingCalculatorSupportEntity entity in gco.Where(x => x.PieceAtSupport == true).ToList())
            {
                AdditionalWeightList.Add(entity.Weight);
                AdditionalDistanceList.Add(entity.DistFromPieceStart + gck + FixTimingOfMarkImportsInPathview - gcu);
            }

            double SpreadTandemArm;
            double SpreadKingpinArm;

            if (MarkAtFront)
            {
                SpreadTandemArm = gcn - ClosestToTandem.DistFromPieceStart;
                SpreadKingpinArm = ClosestToKingpin.DistFromPieceStart - gcn;
            }
            else
            {
                SpreadTandemArm = gcm - gcn - ClosestToTandem.DistFromPieceStart;
                SpreadKingpinArm = ClosestToKingpin.DistFromPieceStart - (gcm - gcn);
            }

            double TandemLoad = SpreadKingpinArm * ChassisWeight / (SpreadTandemArm + SpreadKingpinArm) + TandemWeight;
            double KingpinLoad = ChassisWeight - TandemLoad + KingpinWeight;

            double TotalReactionRight = 0;
            double TotalWeightRight = 0;
            for (int i = 0; i < AdditionalWeightList.Count; i++)
            {
                TotalReactionRight = TotalReactionRight + (AdditionalWeightList[i] * AdditionalDistanceList[i]);
                TotalWeightRight = TotalWeightRight + AdditionalWeightList[i];
            }

            TandemRxn = ((TandemLoad * DistanceToTandem) + TotalReactionRight + (KingpinLoad * DistanceToKingpin)) / PieceLength;
            KingpinRxn = TandemLoad + TotalWeightRight + KingpinLoad - TandemRxn;

            MomentApplied = KingpinRxn * DistanceToTandem;

            float HeelAdjusterSearch = 0;
            float KingpinAdjusterSearch = 0;

            switch(gdc)
            {
                case "INTERLAKE STEP DECK":
                    {
                        HeelAdjusterSearch = 0.4055f;
                        KingpinAdjusterSearch = 0.5945f;
                        break;
                    }
                case "INTERLAKE STEP DECK OFF ANG":
                    {
                        float Added = gdd * 0.016f;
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

            TandemRxn = TandemRxn + (gdb * HeelAdjusterSearch);
            KingpinRxn = KingpinRxn + (gdb * KingpinAdjusterSearch);

            double TandemAdder = gdc != "XCELERADLE STEP DECK" && AxleType == eAxleTypes.TRIDEM ? 4.5 : 0;
            TandemRxn = TandemRxn + TandemAdder;

            TandemRxn = Math.Round(TandemRxn, 2);
            KingpinRxn = Math.Round(KingpinRxn, 2);

            this.TandemReaction = Math.Round(TandemRxn, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            this.KingpinReaction = Math.Round(KingpinRxn, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
            this.TotalWeight = Math.Round(TandemRxn + KingpinRxn + gct, 2).ToString();
            if (gdc == "XCELERADLE STEP DECK")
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
            gck = 0;
            gcl = 0;
            gcm = 0;
            gcn = 0;
            gcp = null;
            gcq = null;
            trailerShipXcEntity = null;
            gcs = 0;
            gct = 0;
            gcu = 0;
            gcv = 0;
            gcx = "";
            gcy = "";
            gcz = "";
            gdb = 0;
            gdc = "";
            gdd = 0;

            gco.Clear();
            gcw.Clear();
            XcDoc activeDoc = _mainVM.ActiveDoc;

            if (activeDoc == null)
            {
                _mainVM.DisplayMessage("You must have a document open");
                return;
            }

            XcEntity selectedE = activeDoc.GetSelectedEntities().FirstOrDefault();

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
                gdc = trailerShipXcEntity.CustomData["TrailerType"];
                if (gdc == "TypeIDKError")
                {
                    _mainVM.DisplayMessage("I don't recognize this equipment go to Pathview and confirm it's one of the three equipment types");
                    return;
                }
                else if (gdc == "XCELERADLE STEP DECK" && trailerShipXcEntity.CustomData.ContainsKey("Hardware") && trailerShipXcEntity.CustomData["Hardware"] != "0")
                {
                    gdc = "XCELERADLE STEP DECK OFF ANG";
                    float.TryParse(trailerShipXcEntity.CustomData["Hardware"], out gdd);
                }
            }
            else
            {
                _mainVM.DisplayMessage("I don't recognize this equipment go to Pathview and confirm it's one of the three equipment types");
                return;
            }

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
            gck = Math.Round(GeomUtils.MetersToFeet(valueZero), 4);

            PropertyItem prop_truckWeight = pdaEntity.Properties.FirstOrDefault(x => x.Name == "Tractor Weight");
            if (prop_truckWeight != null)
            {
                string truckWeight = prop_truckWeight.Value;
                double value = 0;
                double.TryParse(truckWeight, out value);
                gcl = Math.Round(value / 453.592369999995, 2);
            }

            gcm = Math.Round(GeomUtils.MetersToFeet(extents.LengthX), 4);

            PropertyItem prop_supdef = pdaEntity.Properties.FirstOrDefault(x => x.Name == "Seat Loc Variable");
            PropertyItem prop_searchTabXoffset = pdaEntity.Properties.FirstOrDefault(x => x.Name == "Search Tab X Offset Search");
            PropertyItem prop_searchTabZoffset = pdaEntity.Properties.FirstOrDefault(x => x.Name == "Search Tab Z Offset Search");
            if (prop_supdef != null && prop_searchTabXoffset != null && prop_searchTabZoffset != null)
            {
                XcVector3 pósitionSupport = new XcVector3(float.Parse(prop_searchTabXoffset.Value), float.Parse(prop_searchTabZoffset.Value), float.Parse(prop_supdef.Value));
     
                pósitionSupport = XcVector3.TransformPosition(pósitionSupport, (pdaEntity.Geometry as XcModel).Meshes[0].Transform);
                var SearchTab = TryToFindItem(selectedE, true, false, new List<string> { ImageLib.Operation })?.Geometry as XcAnnotation;

                if (SearchTab != null && SearchTab.AnnotationOutlineType == eAnnotationOutlineType.TwoPoint)
                {
                    if (GeomUtils.FloatEquals(XcVector3.TransformPosition(SearchTab.OutlineStartPoint, (pdaEntity.Geometry as XcModel).Meshes[0].Transform).X, pdaEntity.Origin.X))
                    {
                        gcn = Math.Round(GeomUtils.MetersToFeet(pósitionSupport.X), 2);
                    }
                    else
                    {
                        gcn = Math.Round(GeomUtils.MetersToFeet(pdaEntity.Geometry.GetExtents(true).LengthX - pósitionSupport.X), 2);
                    }
                }
                else
                {
                    gcn = Math.Round(GeomUtils.MetersToFeet(pósitionSupport.X), 2);
                }
            }

            XcFace markEnd = XcUtils.GetMarkEnd(activeDoc);

            if (markEnd != null)
            {
                XcExtents meshExtents = markEnd.GetExtents(true);

                float front = (float)Math.Abs(meshExtents.MinX - extents.MinX);
                float back = (float)Math.Abs(meshExtents.MinX - extents.MaxX);
                gde = (front < back) ? 0 : 1;
                if (DirectionFlag)
                {
                    gde = (gde == 0) ? 1 : 0;
                }
            }
            else
            {
                gde = -1;
            }

            foreach (XcEntity entity in selectedTrailer.Children.Where(x => x.ImgSource == ImageLib.Default))
            {
                gco.Add(new ShippingCalculatorSupportEntity(entity, pdaEntity, DirectionFlag));
            }

            if (trailerShipXcEntity.CustomData.ContainsKey("SpreadLocX"))
            {
                double value = 0;
                double.TryParse(trailerShipXcEntity.CustomData["SpreadLocX"], out value);
                gcs = value;
            }

            if (trailerShipXcEntity.CustomData.ContainsKey("Hardware") && trailerShipXcEntity.CustomData.ContainsKey("HardwareWeight") && trailerShipXcEntity.CustomData["Hardware"] != "0")
            {
                double value = 0;
                double.TryParse(trailerShipXcEntity.CustomData["HardwareWeight"], out value);
                gcs += value;
            }
            gcs = Math.Round(gcs, 2);

            if (trailerShipXcEntity.CustomData.ContainsKey("TargetWeight"))
            {
                double value = 0;
                double.TryParse(trailerShipXcEntity.CustomData["TargetWeight"], out value);
                gdb = value;
            }

            if (gdc == "XCELERADLE STEP DECK")
            {
                gdf = 1;
                gcv = 11;

                gcs = gcs + 10.5;
                gcs = Math.Round(gcs, 2);
            }
            else
            {
                float value;
                if (trailerShipXcEntity.CustomData.ContainsKey("PSCosWheelheight") && float.TryParse(trailerShipXcEntity.CustomData["PSCosWheelheight"], out value))
                {
                    gcv = GeomUtils.InchesToFeet(value);
                } 
            }

            if (gdc == "XCELERADLE STEP DECK")
            {
                gcu = 2;
            }
            else
            {
                gcu = 3;
            }


            Recalculate();

            ShippingCalculatorWindow dlg = new ShippingCalculatorWindow(this);
            _mainVM.SnapWindowLocation(dlg);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.Show();
        }

        private void RemoveWeightCommandMethod()
        {
            if (gcq != null)
            {
                gcw.Remove(gcq);
            }
        }

        private void AddWeightCommandMethod()
        {
            gcw.Add(new ShippingCalculatorSupportEntity());

            FirePropertyChanged("CalculatorPASupportEntities");
        }

        private void EntityList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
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
