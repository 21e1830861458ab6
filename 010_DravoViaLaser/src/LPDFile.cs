using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using NLog;

namespace DravoVia.Laser
{
    public class LPDFile
    {
        private List<LaserLayer> layers = new List<LaserLayer>();
        private Logger logger = LogManager.GetCurrentClassLogger();

        public List<LaserLayer> Layers { get => layers; }

        public LPDFile() { }

        public bool Read(string filename)
        {
            LaserLayer layer = null;
            LaserGroup group = null;
            LaserEntity entity = null;
            int i = 0;

            layers.Clear();

            try
            {
                using (StreamReader sr = new(filename))
                {
                    string? line;

                    while ((line = sr.ReadLine()) != null)
                    {
                        string parms = null;

                        string[] split = line.Split(' ');
                        if (split.Count() > 1)
                        {
                            parms = line[(split[0].Length + 1)..];
                        }

                        switch (line == "LASER ENGRAVING PATTERN DATA" || line == "DO NOT EDIT" ? line : split[0])
                        {
                            case "PN_V4.00_LETDISP":
                            case "LASER ENGRAVING PATTERN DATA":
                            case "DO NOT EDIT":
                            case "//":
                            case "#PN_BLOCK_ST":
                            case "#PN_BLOCK_FIN":
                            case "ProjectName":
                            case "#DATA_ST":
                            case "#DATA_FIN":
                            case "LayerStart":
                            case "GroupStart":
                            case "EntityStart":
                            case "EntityType":
                            case "DispFont":
                            case "DispCharacterPitch":
                            case "DispLineFeed":
                            case "DispLetterIntervals":
                            case "DispAlignment":
                            case "DispTextAlignment":
                            case "AlignAlignment":
                            case "QRSet_Align":
                            case "QRSetSize":
                            case "QRSetErrorCorrect":
                            case "QRSetDataCount":
                            case "QRSetCode":
                            case "QRSetMax":
                            case "QRSetAuto":
                            case "DispLetterWordCountLimit":
                            case "DispFontWidthFix":
                            case "DispFontHeight":
                            case "DispFontWidth":
                            case "DispTrackingEnable":
                            case "DispLastPos":
                            case "DispNextPos":
                            case "DispRemote":
                            case "DispIRL":
                            case "DispIRW":
                            case "TimeCodeString":
                            case "DispPreviewActual":
                            case "HatchLayerKind":
                            case "HatchLayerInterval":
                            case "HatchingType":
                            case "HatchingEdge":
                            case "HatchingVariableWidth":
                            case "WriteStyle":
                            case "ArrayTurnMode":
                            case "FemtoLaserValues":
                            case "Enabled":
                            case "LaserIsDriven":
                            case "ParameterSetFrequency":
                            case "ParameterSetPower":
                            case "ParameterSetPowerIsRelative":
                            case "ParameterSetScanSpeed":
                            case "ParameterSetPulseDelay":
                            case "ParameterSetJumpSpeed":
                            case "ParameterSetLaserOnDelay":
                            case "ParameterSetLaserOffDelay":
                            case "ParameterSetPulseWidth":
                            case "Mode":
                            case "Show":
                            case "Repetitions":
                            case "KeepRepetitions":
                            case "SuppressEndPoints":
                            case "Disabled":
                            case "Hatch":
                            case "Step":
                            case "Angle":
                            case "Overscan":
                            case "HatchStop":
                            case "OutlineRepetitions":
                                break; // Attributes not supported in LPD file format are ignored

                            case "GroupEnd":
                                group = null;
                                break;

                            case "EntityEnd":
                                entity = null;
                                break;

                            case "LayerEnd":
                                layer = null;
                                break;

                            case "LayerName":
                                LaserLayer newLayer = new();
                                layer = newLayer;

                                if (parms[1] != ' ')
                                {
                                    parms = parms.TrimStart('"');
                                    if (parms.LastIndexOf('"') == parms.Length - 1)
                                    {
                                        parms = parms.Substring(0, parms.Length - 1);
                                    }
                                    newLayer.Name = parms;

                                    Layers.Add(newLayer);
                                }
                                else
                                {
                                    logger.Error(parms + " Is not a valid layer name.");
                                    return false;
                                }
                                break;

                            case "GroupName":
                                LaserGroup newGroup = new(layer);
                                group = newGroup;
                                string newName = null;

                                foreach (string s in split)
                                {
                                    newName += " " + s;
                                }
                                newGroup.Name = newName[12..];
                                newGroup.Name = newGroup.Name.Substring(0, newGroup.Name.Length - 1);
                                break;

                            case "EntityName":
                                LaserEntity newEntity = new(group);
                                entity = newEntity;
                                newEntity.Name = split[1];
                                newEntity.Name = newEntity.Name.TrimStart('"');
                                newEntity.Name = newEntity.Name.TrimEnd('"');
                                entity.Type = split[1];
                                break;

                            case "EntityColor":
                                entity.Color = split[1];
                                break;

                            default:

                                LaserPoint point = new();

                                point.X = (float)Double.Parse(split[0], CultureInfo.InvariantCulture) / 1000;
                                point.Y = (float)Double.Parse(split[1], CultureInfo.InvariantCulture) / 1000;
                                point.Z = (float)Double.Parse(split[2], CultureInfo.InvariantCulture) / 1000;

                                entity.Points.Add(point);
                                break;
                        }
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex,
                    "Something went horribly wrong here. Message u/d/l/o/r Jordan Vale and he might or might not fix it.");
            }

            return true;
        }

        public bool Write(string filename)
        {
            if (File.Exists(filename)) File.Delete(filename);

            using (StreamWriter file = File.CreateText(filename))
            {
                file.WriteLine("PN_V4.00_LETDISP");
                file.WriteLine("LASER ENGRAVING PATTERN DATA");
                file.WriteLine("DO NOT EDIT");
                file.WriteLine("//");
                file.WriteLine("#PN_BLOCK_ST");
                string name = Path.GetFileNameWithoutExtension(filename);
                file.WriteLine("ProjectName \"" + name + "\"");
                foreach (LaserLayer layer in Layers)
                {
                    file.WriteLine("LayerName \"" + layer.Name + "\"");

                    foreach (LaserGroup group in layer.Children)
                    {
                        file.WriteLine("GroupName \"" + group.Name + "\"");

                        foreach (LaserEntity entity in group.Children)
                        {
                            file.WriteLine("EntityName \"" + entity.Name + "\"");
                            file.WriteLine("#DATA_ST");
                            foreach (LaserPoint point in entity.Points)
                            {
                                string x = Math.Round(point.X * 1000, 3).ToString(CultureInfo.InvariantCulture);
                                string y = Math.Round(point.Y * 1000, 3).ToString(CultureInfo.InvariantCulture);
                                string z = Math.Round(point.Z * 1000, 3).ToString(CultureInfo.InvariantCulture);

                                if (!x.Contains('.')) x = x + ".";
                                if (!y.Contains('.')) y = y + ".";
                                if (!z.Contains('.')) z = z + ".";

                                if (x.Length - x.IndexOf('.') == 1) x = x + "0";
                                if (x.Length - x.IndexOf('.') == 2) x = x + "0";
                                if (x.Length - x.IndexOf('.') == 3) x = x + "0";

                                if (y.Length - y.IndexOf('.') == 1) y = y + "0";
                                if (y.Length - y.IndexOf('.') == 2) y = y + "0";
                                if (y.Length - y.IndexOf('.') == 3) y = y + "0";

                                if (z.Length - z.IndexOf('.') == 1) z = z + "0";
                                if (z.Length - z.IndexOf('.') == 2) z = z + "0";
                                if (z.Length - z.IndexOf('.') == 3) z = z + "0";

                                file.WriteLine(x + " " + y + " " + z + " 95 0,");
                            }

                            file.WriteLine("#DATA_FIN");
                        }

                        file.WriteLine("GroupEnd");
                    }

                    file.WriteLine("LayerEnd");
                }

                file.WriteLine("#PN_BLOCK_FIN");
            }

            return true;
        }

        public static void Optimize(ObservableCollection<LaserLayer> entityTree)
        {
            List<LaserEntity>? sortedList = new();
            List<LaserEntity>? unsortedList = new();

            foreach (LaserLayer layer in entityTree)
            {
                foreach (LaserGroup group in layer.Children)
                {
                    unsortedList.Clear();
                    unsortedList = group.Children.ToList();

                    sortedList.Clear();
                    sortedList.Add(unsortedList[0]);
                    while (unsortedList.Count != 1)
                    {
                        LaserEntity comparetothis = unsortedList[0];
                        LaserEntity? closest = Closest(comparetothis, unsortedList);
                        sortedList.Add(closest);

                        unsortedList.Remove(closest);

                        unsortedList.Insert(0, closest);
                        unsortedList.Remove(comparetothis);
                    }

                    group.Children.Clear();

                    foreach (LaserEntity entity in sortedList)
                    {
                        group.Children.Add(entity);
                    }
                    OptimizePoints(group);
                }
            }
        }

        public static LaserEntity Closest(LaserEntity compareTo, List<LaserEntity> toSort)
        {
            float closest = float.MaxValue;
            LaserEntity closestEntity = null;
            float p1x = (float)compareTo.Points[0].X;
            float p1y = (float)compareTo.Points[0].Y;
            float p1z = (float)compareTo.Points[0].Z;
            float p2x = (float)compareTo.Points[compareTo.Points.Count - 1].X;
            float p2y = (float)compareTo.Points[compareTo.Points.Count - 1].Y;
            float p2z = (float)compareTo.Points[compareTo.Points.Count - 1].Z;

            for (int i = 1; i < toSort.Count; i++)
            {
                float a1x = (float)toSort[i].Points[0].X;
                float a1y = (float)toSort[i].Points[0].Y;
                float a1z = (float)toSort[i].Points[0].Z;
                float a2x = (float)toSort[i].Points[toSort[i].Points.Count - 1].X;
                float a2y = (float)toSort[i].Points[toSort[i].Points.Count - 1].Y;
                float a2z = (float)toSort[i].Points[toSort[i].Points.Count - 1].Z;

                float distanceX1A1 =
                    (float)Math.Sqrt(Math.Pow(p1x - a1x, 2) + Math.Pow(p1y - a1y, 2) + Math.Pow(p1z - a1z, 2));
                float distanceX1A2 =
                    (float)Math.Sqrt(Math.Pow(p1x - a2x, 2) + Math.Pow(p1y - a2y, 2) + Math.Pow(p1z - a2z, 2));
                float distanceX2A2 =
                    (float)Math.Sqrt(Math.Pow(p2x - a2x, 2) + Math.Pow(p2y - a2y, 2) + Math.Pow(p2z - a2z, 2));
                float temp = 0;

                if (distanceX1A1 <= distanceX1A2 && distanceX1A1 <= distanceX2A2)
                {
                    temp = distanceX1A1;
                }
                else if (distanceX1A2 <= distanceX2A2 && distanceX1A2 <= distanceX1A1)
                {
                    temp = distanceX1A2;
                }
                else if (distanceX2A2 <= distanceX1A2 && distanceX2A2 <= distanceX1A1)
                {
                    temp = distanceX2A2;
                }

                if (closest > temp)
                {
                    closest = temp;
                    closestEntity = toSort[i];
                }

            }

            return closestEntity;
        }

        public static void OptimizePoints(LaserGroup group)
        {
            LaserEntity? prevEntt = null;
            foreach (LaserEntity entt in group.Children)
            {
                if (prevEntt == null)
                {
                    prevEntt = entt;
                    continue;
                }

                if ((entt.Points[0].X == entt.Points[entt.Points.Count - 1].X &&
                     entt.Points[0].Y == entt.Points[entt.Points.Count - 1].Y &&
                     entt.Points[0].Z == entt.Points[entt.Points.Count - 1].Z) || entt.Points.Count == 2)
                {
                    float lastX = (float)prevEntt.Points[prevEntt.Points.Count - 1].X;
                    float lastY = (float)prevEntt.Points[prevEntt.Points.Count - 1].Y;
                    float lastZ = (float)prevEntt.Points[prevEntt.Points.Count - 1].Z;

                    // Find the point closest to the last point of the previous LaserEntity
                    float distanceToNextPoint = float.MaxValue;
                    LaserPoint closest = new();
                    foreach (LaserPoint point in entt.Points)
                    {
                        if (ReferenceEquals(point, entt.Points[entt.Points.Count - 1])) break;

                        float calc = (float)Math.Sqrt(Math.Pow(lastX - point.X, 2) + Math.Pow(lastY - point.Y, 2) +
                                        Math.Pow(lastZ - point.Z, 2));
                        if (calc < distanceToNextPoint)
                        {
                            distanceToNextPoint = calc;
                            closest = point;
                        }
                    }

                    // Rotate the points of the LaserEntity so the point closest to the last point of the previous
                    // LaserEntity becomes the starting point of the current LaserEntity
                    int i = 0;
                    while (!ReferenceEquals(entt.Points[0], closest))
                    {
                        if (i == entt.Points.Count) break;
                        //Leave the last element out
                        if (entt.Points.Count == 2)
                        {
                            RotatePoints(entt.Points);
                            i++;
                        }
                        else
                        {
                            entt.Points.RemoveAt(entt.Points.Count - 1);
                            RotatePoints(entt.Points);
                            entt.Points.Add(entt.Points[0]);
                            i++;
                        }
                    }

                    prevEntt = entt;
                }
            }
        }

        public static void RotatePoints(List<LaserPoint> points)
        {
            LaserPoint temp = points[points.Count - 1];
            points.Remove(temp);
            points.Insert(0, temp);
        }

        public List<string> GetLyerNames()
        {
            List<string> ret = new();

            foreach (LaserLayer layer in layers)
                ret.Add(layer.Name);

            return ret;
        }
    }

}
