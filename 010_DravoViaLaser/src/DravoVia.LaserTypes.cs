/*
 * Holds the data model for laser drawing geometry (layers containing groups containing entities
 * made of points), a few IPv4 network helpers and a serializable calibration. Entities build a
 * polyline incrementally: AddLine and AddPolygon use GetPointIndex, with the point's tolerance
 * equality, to splice new segments onto an existing point so shared points are not duplicated.
 * Calibration pairs raw laser coordinates with known 3D points. It turns the laser values into
 * tangent-plane points and rays, solves a pose with OpenCV SolvePnP and Rodrigues, and scores the
 * pose as a root-mean-square distance from the rays. FindPoint then maps a 3D point back into raw
 * laser units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
using System.Xml.Serialization;

using DravoVia.Geometry;

using OpenCvSharp;
using System.IO;

namespace DravoVia.Laser
{
    #region XCR Entities

    /// <summary>
    /// An ordered list of points forming one polyline, always attached to a parent group.
    /// </summary>
    public class LaserEntity
    {
        private string _name = string.Empty;
        /// <summary>
        /// Order matters here, because AddLine and AddPolygon read its first and last index to
        /// decide where new points go.
        /// </summary>
        private List<LaserPoint> _pts = new List<LaserPoint>();
        private LaserGroup _parentGroup;
        private string _color;
        private string _type;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<LaserPoint> Points
        {
            get { return _pts; }
        }

        public LaserGroup ParentGroup
        {
            get { return _parentGroup; }
            set { _parentGroup = value; }
        }

        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Registers itself in the parent's Children, so a null parent throws
        /// NullReferenceException and every entity is reachable from its group.
        /// </summary>
        public LaserEntity(LaserGroup parentGroup)
        {
            ParentGroup = parentGroup;
            parentGroup.Children.Add(this);
        }

        /// <summary>
        /// Merges a segment into the point list so a shared point is stored once; matching uses
        /// LaserPoint.Equals tolerance through GetPointIndex.
        /// </summary>
        public void AddLine(LaserPoint startPt, LaserPoint endPt)
        {
            //Check if any endpoint matches end or start points of current entity.

            int startPtIndex = GetPointIndex(startPt);
            int endPtIndex = GetPointIndex(endPt);
            int max = Points.Count - 1;

            // Example with Points [A,B,C]: AddLine(C,D) finds C at 2 and inserts D at 3, giving
            // [A,B,C,D]; AddLine(A,D) finds A at 0 and gives [D,A,B,C]; a match in the middle,
            // such as B, inserts right after it.
            if (startPtIndex < 0 && endPtIndex < 0)
            {
                //If no points match, just add the pair.
                Points.Add(startPt);
                Points.Add(endPt);
            }
            else if (startPtIndex >= 0 && endPtIndex < 0)
            {
                //If one point matches, insert the other one.
                if (startPtIndex == 0)
                    Points.Insert(0, endPt);
                else
                    Points.Insert(startPtIndex + 1, endPt);
            }
            else if (startPtIndex < 0 && endPtIndex >= 0)
            {
                // Mirror of the previous case with the roles of start and end swapped. When both
                // points match, a point is appended only if the segment joins the last point to
                // the first, closing the loop; otherwise nothing is added.
                if (endPtIndex == 0)
                    Points.Insert(0, startPt);
                else
                    Points.Insert(endPtIndex + 1, startPt);
            }
            else if (startPtIndex >= 0 && endPtIndex >= 0)
            {
                //If both points match, figure out which end to insert to.

                if (startPtIndex == max && endPtIndex == 0)
                    Points.Add(endPt);
                else if (endPtIndex == max && startPtIndex == 0)
                    Points.Add(startPt);
            }
        }

        /// <summary>
        /// Splices a whole point run onto the polyline. It mutates the caller's list, because
        /// Remove and Reverse act on polyPts itself.
        /// </summary>
        public void AddPolygon(List<LaserPoint> polyPts)
        {
            // A single point or an empty list has no segment to add.
            if (polyPts.Count < 2)
                return;

            //Check if any endpoint matches end or start points of current entity.
            LaserPoint startPt = polyPts.First();
            LaserPoint endPt = polyPts.Last();
            int startPtIndex = GetPointIndex(startPt);
            int endPtIndex = GetPointIndex(endPt);
            int max = Points.Count - 1;

            // Neither end touches the polyline, so the run is appended as is, even if it is
            // disconnected.
            if (startPtIndex == -1 && endPtIndex == -1)
            {
                //If no points match, add to end.

                Points.AddRange(polyPts);
            }
            else if (startPtIndex >= 0 && endPtIndex < 0)
            {
                // The shared point is already stored, so it is dropped from the run before
                // splicing.
                polyPts.Remove(startPt);
                //If one point matches, insert to that point index +1. If matching point is first, reverse the polyPts and insert to 0.

                if (startPtIndex == 0)
                {
                    // Example with Points [A,B,C] and poly [A,D,E]: A is dropped, leaving [D,E],
                    // which is reversed to [E,D] and inserted at 0, giving [E,D,A,B,C] so that D
                    // sits next to A.
                    polyPts.Reverse();
                    // Inserting at index 0 keeps the new points ahead of the matched first point.
                    Points.InsertRange(0, polyPts);
                }                   
                else
                    Points.InsertRange(startPtIndex + 1, polyPts);
            }
            else if (startPtIndex < 0 && endPtIndex >= 0)
            {
                // The run ends on an existing point; that end is removed and the rest is placed
                // beside it.
                polyPts.Remove(endPt);

                // Example with poly [D,E,A] and A at 0: [D,E] goes in front, giving [D,E,A,B,C],
                // and E stays adjacent to A.
                if (endPtIndex == 0)
                    Points.InsertRange(0, polyPts);
                else
                {
                    // Example with poly [D,E,C] and C at 2: [D,E] is reversed to [E,D] and
                    // inserted at 3, giving [A,B,C,E,D] so that E touches C.
                    polyPts.Reverse();
                    Points.InsertRange(endPtIndex + 1, polyPts);
                }
            }
            else if (startPtIndex >= 0 && endPtIndex >= 0)
            {
                //If both points match, figure out which end to insert to.

                if (startPtIndex == max && endPtIndex == 0)
                {
                    // Run goes from the last point back to the first, for example [C,D,A] onto
                    // [A,B,C]. C is dropped and [D,A] is appended, closing the loop as
                    // [A,B,C,D,A].
                    polyPts.Remove(startPt);
                    Points.AddRange(polyPts);
                }
                else if (endPtIndex == max && startPtIndex == 0)
                {
                    // Run goes from the first point to the last, for example [A,D,C]. C is
                    // dropped, [A,D] is reversed to [D,A] and appended, again ending on A. Any
                    // other pair of matches adds nothing.
                    polyPts.Remove(endPt);
                    polyPts.Reverse();
                    Points.AddRange(polyPts);
                }
            }
        }

        /// <summary>
        /// Returns the index of the first stored point within the 0.0001 tolerance of searchPt, or
        /// -1 when none matches or the list is empty.
        /// </summary>
        public int GetPointIndex(LaserPoint searchPt)
        {
            int index = -1;
            foreach (LaserPoint pt in Points)
            {
                if (searchPt.Equals(pt))
                {
                    // IndexOf is called on the element just found, so it returns the position of
                    // that stored point.
                    index = Points.IndexOf(pt);
                    break;
                }
            }
            return index;
        }
    }

    /// <summary>
    /// A named collection of entities, always registered with its parent layer.
    /// </summary>
    public class LaserGroup
    {
        private string _name = "GROUP";
        private List<LaserEntity> _children = new List<LaserEntity>();
        private LaserLayer _parentLayer;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<LaserEntity> Children
        {
            get { return _children; }
        }

        public LaserLayer ParentLayer
        {
            get { return _parentLayer; }
            set { _parentLayer = value; }
        }

        /// <summary>
        /// Adds itself to the layer's Children; a null layer throws NullReferenceException.
        /// </summary>
        public LaserGroup(LaserLayer parentLayer)
        {
            ParentLayer = parentLayer;
            parentLayer.Children.Add(this);
        }

        /// <summary>
        /// Case-insensitive prefix test: a name of "Text_1" or "TEXTLABEL" returns true. A null
        /// Name would throw.
        /// </summary>
        public bool IsText()
        {
            return Name.ToUpper().StartsWith("TEXT");
        }
    }

    /// <summary>
    /// Top of the hierarchy; owns the groups that register themselves through the LaserGroup
    /// constructor.
    /// </summary>
    public class LaserLayer
    {
        private string _name = "LAYER";
        private List<LaserGroup> _children = new List<LaserGroup>();
        
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<LaserGroup> Children
        {
            get { return _children; }
        }

        public LaserLayer()
        {
        }

        /// <summary>
        /// Same case-insensitive "TEXT" prefix test as LaserGroup.IsText.
        /// </summary>
        public bool IsText()
        {
            return Name.ToUpper().StartsWith("TEXT");
        }
    }

    /// <summary>
    /// A 3D position plus a direction that defaults to +Z (0,0,1) in both constructors.
    /// </summary>
    public class LaserPoint
    {
        private double _x;
        private double _y;
        private double _z;
        private double _directionX;
        private double _directionY;
        private double _directionZ;

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public double Z
        {
            get { return _z; }
            set { _z = value; }
        }

        public double DirectionX
        {
            get { return _directionX; }
            set { _directionX = value; }
        }

        public double DirectionY
        {
            get { return _directionY; }
            set { _directionY = value; }
        }

        public double DirectionZ
        {
            get { return _directionZ; }
            set { _directionZ = value; }
        }

        public LaserPoint()
        {
            DirectionX = 0;
            DirectionY = 0;
            DirectionZ = 1;
        }

        public LaserPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
            DirectionX = 0;
            DirectionY = 0;
            DirectionZ = 1;
        }

        /// <summary>
        /// Compares position only, never direction, with a tolerance on each axis. This overload
        /// does not replace object.Equals, so List lookups such as Remove and IndexOf still use
        /// reference equality.
        /// </summary>
        public bool Equals(LaserPoint otherPt)
        {
            return IsApproximately(X, otherPt.X) && IsApproximately(Y, otherPt.Y) && IsApproximately(Z, otherPt.Z);
        }

        /// <summary>
        /// Strict bounds: values differing by less than 0.0001 match, so 1.00005 matches 1.0 while
        /// a difference of exactly 0.0001 does not.
        /// </summary>
        private bool IsApproximately(double a, double b)
        {
            return a < b + 0.0001 && a > b - 0.0001;
        }
    }

    #endregion

    #region Network Utils

    /// <summary>
    /// Static IPv4 helpers that work on the machine's own network adapters and on byte-wise mask
    /// arithmetic.
    /// </summary>
    public static class LaserNetworkUtils
    {
        /// <summary>
        /// Searches every adapter's IPv4 unicast addresses for an exact match and returns that
        /// entry's mask. It throws ArgumentException when no adapter holds the address.
        /// </summary>
        public static IPAddress GetSubnetMask(IPAddress address)
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation unicastIPAddressInformation in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (unicastIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        if (address.Equals(unicastIPAddressInformation.Address))
                        {
                            return unicastIPAddressInformation.IPv4Mask;
                        }
                    }
                }
            }
            throw new ArgumentException($"Can't find subnetmask for IP address '{address}'");
        }

        public static List<string> GetIPRanges(bool ignoreZeroSubnet)
        {
            IPAddress myAddress = LaserNetworkUtils.GetIP();
            List<string> ipSplit = myAddress.ToString().Split('.').ToList();

            List<string> subMaskSplit = GetSubnetMask(myAddress).ToString().Split('.').ToList();
            int subValue = int.Parse(subMaskSplit[subMaskSplit.Count-2]);
            int subDifference = 255 - subValue;
            List<string> ranges = new List<string>();
            if (!ignoreZeroSubnet)
                ranges.Add($"{ipSplit[0]}.{ipSplit[1]}.{ipSplit[0]}.{ipSplit[1]}/8");
            for(int i=0;i< subDifference; i++)
            {
                // The third octet counts from 1 up to subDifference, and basicRange is written
                // twice into each string.
                string basicRange = $"{ipSplit[0]}.{ipSplit[1]}.{i + 1}";
                ranges.Add($"{basicRange}.{basicRange}/8");
            }
            return ranges;
        }
        /// <summary>
        /// Takes the last address in the host's DNS entry, which may be IPv4 or IPv6. An empty
        /// address list makes the index throw.
        /// </summary>
        public static IPAddress GetIP()
        {
            IPAddress[] localIPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            return IPAddress.Parse(localIPs[localIPs.Length - 1].ToString());
        }
        public static IPAddress GetNetworkAddress(IPAddress address, IPAddress subnetMask)
        {
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            // Mixing an IPv4 address with an IPv6 mask, or the reverse, gives arrays of different
            // length and is rejected here.
            if (ipAdressBytes.Length != subnetMaskBytes.Length)
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");

            byte[] networkAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < networkAddress.Length; i++)
            {
                networkAddress[i] = (byte)(ipAdressBytes[i] & (subnetMaskBytes[i]));
            }
            return new IPAddress(networkAddress);
        }
        /// <summary>
        /// Two addresses share a subnet when masking both with the same mask gives equal network
        /// addresses; the argument order does not affect the result.
        /// </summary>
        public static bool IsInSameSubnet(IPAddress address2, IPAddress address, IPAddress subnetMask)
        {
            IPAddress network1 = GetNetworkAddress(address, subnetMask);
            IPAddress network2 = GetNetworkAddress(address2, subnetMask);

            return network1.Equals(network2);
        }
    }

    #endregion

    #region Calibration

    /// <summary>
    /// Public fields and properties are written by XmlSerializer. The XmlIgnore lists are working
    /// data that is rebuilt on every calibration run.
    /// </summary>
    [Serializable]
    public class Calibration
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// The pose found by SolvePnP, applied to calibration points in FindPoint and GetRMSError.
        /// </summary>
        public XcMatrix CalibrationMatrix;
        public List<XcVector3> CalibrationPoints = new List<XcVector3>();
        public List<XcVector3> LaserPoints = new List<XcVector3>();
        
        /// <summary>
        /// These four lists are parallel by index with LaserPoints and CalibrationPoints, and each
        /// calibration run clears and refills them in the same order.
        /// </summary>
        [XmlIgnore] List<XcVector3> _laserAngles = new List<XcVector3>();
        [XmlIgnore] List<XcVector3> _laserPts = new List<XcVector3>();
        [XmlIgnore] List<XcVector3> _laserDirs = new List<XcVector3>();
        [XmlIgnore] List<XcRay> _lasRays = new List<XcRay>();
        /// <summary>
        /// Ray directions are measured from this point at Z=1 to the tangent point at Z=0, so every
        /// direction has a Z component of -1 before normalization.
        /// </summary>
        [XmlIgnore] XcVector3 _lasPos = new XcVector3(0f, 0f, 1f);

        /// <summary>
        /// 999 marks a calibration that has not run yet; FindMatrix replaces it with the computed
        /// error.
        /// </summary>
        public double RMSE = 999;
        public DateTime LastCalibration;
        [XmlIgnore] public bool Modified = false;
        [XmlIgnore] public List<XcVector3> PreviousLaserPoints = new List<XcVector3>();

        public string FilePath { get; set; }

        public Calibration() { }

        /// <summary>
        /// Copies both lists, then runs the same pipeline as Calibrate. Both lists must have the
        /// same length and be paired by index.
        /// </summary>
        public Calibration(List<XcVector3> laserPts, List<XcVector3> calPts)
        {
            foreach(XcVector3 lasPt in laserPts)
            {
                LaserPoints.Add(lasPt);
            }
            
            CalibrationPoints.AddRange(calPts);

            foreach (XcVector3 laserPt in laserPts)
            {
                // Scales each raw laser X and Y by a constant factor; FindPoint later divides by
                // the same constant to return to raw units.
                _laserAngles.Add(new XcVector3(
                    (float)((laserPt.X) * 0.000023968449810713143d), 
                    (float)((laserPt.Y) * 0.000023968449810713143d),
                    0f));
            }

            foreach (XcVector3 laserDir in _laserAngles)
            {
                // The tangent of each value gives a point on the plane at Z=0; these points are
                // what SolvePnP receives.
                _laserPts.Add(new XcVector3((float)Math.Tan(laserDir.X), (float)Math.Tan(laserDir.Y), 0));
            }
            foreach (XcVector3 laserPt in _laserPts)
            {
                // The direction from _lasPos toward the plane point, with length normalized.
                _laserDirs.Add((laserPt - _lasPos).Normalized());
            }
            foreach (XcVector3 laserDir in _laserDirs)
            {
                _lasRays.Add(new XcRay(new XcVector3(), laserDir));
            }

            // Must run after the lists are filled, because FindMatrix reads _laserPts and
            // GetRMSError reads _lasRays.
            CalibrationMatrix = FindMatrix();
            LastCalibration = DateTime.Now;
        }

        /// <summary>
        /// Rebuilds every derived list from the current LaserPoints and recomputes the matrix, the
        /// RMSE and the timestamp.
        /// </summary>
        public void Calibrate()
        {
            // Clearing first keeps the derived lists the same length as LaserPoints; without it,
            // repeated runs would append stale rays.
            _laserAngles.Clear();
            _laserPts.Clear();
            _laserDirs.Clear();
            _lasRays.Clear();

            foreach (XcVector3 laserPt in LaserPoints)
            {
                _laserAngles.Add(new XcVector3(
                    (float)((laserPt.X) * 0.000023968449810713143d),
                    (float)((laserPt.Y) * 0.000023968449810713143d),
                    0f));
            }

            foreach (XcVector3 laserDir in _laserAngles)
            {
                _laserPts.Add(new XcVector3((float)Math.Tan(laserDir.X), (float)Math.Tan(laserDir.Y), 0));
            }

            foreach (XcVector3 laserPt in _laserPts)
            {
                _laserDirs.Add((laserPt - _lasPos).Normalized());
            }

            foreach (XcVector3 laserDir in _laserDirs)
            {
                _lasRays.Add(new XcRay(new XcVector3(), laserDir));
            }

            CalibrationMatrix = FindMatrix();
            LastCalibration = DateTime.Now;
        }

        /// <summary>
        /// A file is valid when its first non-empty line is an integer equal to the number of
        /// remaining non-empty lines. For example, "3" followed by three lines returns true. Lines
        /// holding only spaces still count.
        /// </summary>
        public bool IsCalFileValid()
        {
            if (File.Exists(FilePath))
            {
                List<string> textLines = File.ReadAllLines(FilePath).ToList();
                textLines.RemoveAll(string.IsNullOrEmpty);
                if (textLines.Count > 0)
                {
                    if (int.TryParse(textLines[0], out int expectedCount))
                    {
                        if(expectedCount == textLines.Count-1)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads 3D points from the file in FilePath, leaving the object untouched when the file is
        /// missing or holds fewer than four valid points.
        /// </summary>
        public void LoadCalPts()
        {
            if (File.Exists(FilePath))
            {
                string[] textLines = File.ReadAllLines(FilePath);
                List<XcVector3> points = new List<XcVector3>();
                foreach (string line in textLines)
                {
                    // Only lines starting with a dash and two spaces are read; all other lines are
                    // skipped.
                    if (line.StartsWith("-  "))
                    {
                        // After the three-character prefix the text is split on tabs and spaces.
                        // Example: "-  7\t1.5 2.0 3.0" leaves the tokens 7, 1.5, 2.0 and 3.0.
                        List<string> vals = line.Substring(3).Split(new char[] { '\t', ' ' }).ToList();
                        // The first token is discarded, which leaves only the coordinates. Exactly
                        // three tokens must remain, and all three must parse as float using the
                        // current culture.
                        vals.RemoveAt(0);
                        vals.RemoveAll(string.IsNullOrEmpty);

                        if (vals.Count == 3)
                        {
                            List<float> vecVals = new List<float>();
                            foreach(string val in vals)
                            {
                                if (float.TryParse(val, out float floatval))
                                {
                                    vecVals.Add(floatval);
                                }
                            }
                            if (vecVals.Count == 3)
                            {
                                points.Add(new XcVector3(vecVals[0], vecVals[1], vecVals[2]));
                            }
                        }
                    }
                }
                // Fewer than four points leaves both lists unchanged.
                if (points.Count >= 4)
                {
                    this.CalibrationPoints = points;
                    for (int i = 0; i < points.Count; i++)
                    {
                        // Adds one zero vector per loaded point, as a placeholder for laser values
                        // that Calibrate pairs by index. Existing LaserPoints entries are kept,
                        // not cleared.
                        LaserPoints.Add(XcVector3.Zero);
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of the calibration pipeline: it transforms the 3D point by the pose, takes the
        /// negated arctangents of X/Z and Y/Z, and rescales to raw laser units. A transformed Z of
        /// zero gives infinite or NaN results.
        /// </summary>
        public XcVector3 FindPoint(XcVector3 calPt)
        {
            XcVector3 lasPos = XcVector3.TransformPosition(calPt, CalibrationMatrix);
            lasPos = new XcVector3((float)-Math.Atan(lasPos.X / lasPos.Z), (float)-Math.Atan(lasPos.Y / lasPos.Z), 0);
            lasPos /= 0.00002396845f;
            return lasPos;
        }




        /// <summary>
        /// Estimates the pose that maps mapPts onto the 2D laser plane points, treating the laser
        /// as a camera with identity intrinsics and no distortion.
        /// </summary>
        private XcMatrix FindMatrix(List<XcVector3> mapPts, List<XcVector3> laserPts)
        {
            List<Point3f> mapPtsList = new List<Point3f>();
            foreach (XcVector3 v in mapPts)
            {
                mapPtsList.Add(new Point3f(v.X, v.Y, v.Z));
            }
            List<Point2f> lasPtList = new List<Point2f>();
            foreach (XcVector3 v in laserPts)
            {
                // Both coordinates are negated before solving, which matches the minus signs
                // FindPoint applies after its arctangents.
                lasPtList.Add(new Point2f(-v.X, -v.Y));
            }

            // Identity camera matrix: focal length 1 and principal point 0, so the tangent-plane
            // coordinates act directly as normalized image coordinates.
            double[,] intArray = new double[3, 3];
            intArray[0, 0] = 1;
            intArray[1, 1] = 1;
            intArray[2, 2] = 1;

            double[] rotVec = new double[4] { 0, 0, 0, 0 };
            double[] transVec = new double[4] { 0, 0, 0, 0 };
            // SolvePnP fills rotVec with a Rodrigues rotation vector and transVec with the
            // translation; it needs at least four point pairs.
            Cv2.SolvePnP(mapPtsList, lasPtList, intArray, new double[0], ref rotVec, ref transVec);

            double[,] matrix = new double[4, 4];
            double[,] jacobian = new double[4, 4];
            Cv2.Rodrigues(rotVec, out matrix, out jacobian);

            // The Rodrigues rotation is copied transposed, with matrix[r,c] going to M(c+1)(r+1),
            // and the translation goes into the fourth row.
            XcMatrix outMtx = new XcMatrix
            {
                M11 = (float)matrix[0, 0],
                M12 = (float)matrix[1, 0],
                M13 = (float)matrix[2, 0],

                M21 = (float)matrix[0, 1],
                M22 = (float)matrix[1, 1],
                M23 = (float)matrix[2, 1],

                M31 = (float)matrix[0, 2],
                M32 = (float)matrix[1, 2],
                M33 = (float)matrix[2, 2],

                M41 = (float)transVec[0],
                M42 = (float)transVec[1],
                M43 = (float)transVec[2]
            };

            // Of the two sign solutions, this keeps the one whose translation Z is not positive by
            // negating every rotation and translation entry.
            if (outMtx.M43 > 0)
            {
                outMtx = new XcMatrix()
                {
                    M11 = outMtx.M11 * -1,
                    M12 = outMtx.M12 * -1,
                    M13 = outMtx.M13 * -1,

                    M21 = outMtx.M21 * -1,
                    M22 = outMtx.M22 * -1,
                    M23 = outMtx.M23 * -1,

                    M31 = outMtx.M31 * -1,
                    M32 = outMtx.M32 * -1,
                    M33 = outMtx.M33 * -1,

                    M41 = outMtx.M41 * -1,
                    M42 = outMtx.M42 * -1,
                    M43 = outMtx.M43 * -1,

                    M44 = 1
                };
            }

            GetRMSError(outMtx);
            return outMtx;
        }

        /// <summary>
        /// Solves with the stored calibration points and the tangent-plane points, then stores the
        /// error of that pose in RMSE.
        /// </summary>
        private XcMatrix FindMatrix()
        {
            XcMatrix outMtx = FindMatrix(CalibrationPoints, _laserPts);
            this.RMSE = GetRMSError(outMtx);
            return outMtx;
        }

        /// <summary>
        /// Root-mean-square of ClosestDistanceTo between each ray and its transformed calibration
        /// point. CalibrationPoints needs at least as many entries as _lasRays, or indexing throws.
        /// </summary>
        private double GetRMSError(XcMatrix mtx)
        {
            double errorSqrAccumulated = 0;
            for (int i = 0; i < _lasRays.Count; i++)
            {
                XcRay ray = _lasRays[i];
                XcVector3 inputPt = XcVector3.TransformPosition(CalibrationPoints[i], mtx);

                errorSqrAccumulated += Math.Pow(ray.ClosestDistanceTo(inputPt), 2);
            }
            // With no rays, this divides 0 by 0 and returns NaN.
            return Math.Sqrt((errorSqrAccumulated / _lasRays.Count));
        }

    }

    #endregion
}
