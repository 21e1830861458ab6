/*
 * Fills in default text-valued custom data on brace, angle, brace-angle and I-section entities,
 * writing each key only when it is absent so that values already present survive repeated calls.
 * Each of the four methods works directly on the entity's CustomData dictionary, storing numbers,
 * enum names, zero vectors and a colour as strings, and then passes the entity's linked entities
 * to InitializeConnector. The brace method also moves an "orientation" entry into "rotation", and
 * both angle methods derive a default length from the parent geometry's Z extent.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using Fluent;
using DravoVia.UI;
using DravoVia.Geometry;
using DravoVia.Core;
using System.IO.Compression;

namespace DravoVia
{
    public partial class BracingManager : ViewModelBase
    {
        #region Member Methods

        /// <summary>
        /// Assign default custom data for braces
        /// </summary>
        private void AssignBraceCustomData(XcEntity brace)
        {
            // Every default below is guarded by ContainsKey, so a value already set on the brace
            // is never overwritten by these assignments.
            if (!brace.CustomData.ContainsKey("length type")) brace.CustomData["length type"] = "GROSS";

            if (!brace.CustomData.ContainsKey("section")) brace.CustomData["section"] = "305x305x90UC";

            if (!brace.CustomData.ContainsKey("description")) brace.CustomData["description"] = "TEST";

            if (!brace.CustomData.ContainsKey("ltb")) brace.CustomData["ltb"] = "1";

            if (!brace.CustomData.ContainsKey("steel_grade")) brace.CustomData["steel_grade"] = "M (39.2 - 54.9) - τe 1.4";

            if (!brace.CustomData.ContainsKey("shear_cap")) brace.CustomData["shear_cap"] = "328";

            if (!brace.CustomData.ContainsKey("rotation")) brace.CustomData["rotation"] = "2";

            if (!brace.CustomData.ContainsKey("ten_cap")) brace.CustomData["ten_cap"] = "4877";

            if (!brace.CustomData.ContainsKey("connections")) brace.CustomData["connections"] = "2";

            // Enum defaults are stored by name through ToString, so code reading them back has to
            // parse the same names.
            if (!brace.CustomData.ContainsKey("footings")) brace.CustomData["footings"] = eBraceFooting.NonFlat.ToString();

            if (!brace.CustomData.ContainsKey("position_2d")) brace.CustomData["position_2d"] = "2";

            if (!brace.CustomData.ContainsKey("rotational_centrepoint")) brace.CustomData["rotational_centrepoint"] = "2";

            if (!brace.CustomData.ContainsKey("heading")) brace.CustomData["heading"] = eBraceHeading.TENSION.ToString();

            if (!brace.CustomData.ContainsKey("internal")) brace.CustomData["internal"] = "2";

            if (!brace.CustomData.ContainsKey("all_bolts_required")) brace.CustomData["all_bolts_required"] = "2";

            if (!brace.CustomData.ContainsKey("stability_pt")) brace.CustomData["stability_pt"] = new XcVector3(0, 0, 0).ToString();

            if (!brace.CustomData.ContainsKey("stability_normal")) brace.CustomData["stability_normal"] = new XcVector3(0, 0, 0).ToString();

            if (!brace.CustomData.ContainsKey("head_load")) brace.CustomData["head_load"] = "2";

            if (!brace.CustomData.ContainsKey("restrain_4_plane")) brace.CustomData["restrain_4_plane"] = "2";

            if (!brace.CustomData.ContainsKey("brace_extension")) brace.CustomData["brace_extension"] = eBraceExtension.None.ToString();

            if (!brace.CustomData.ContainsKey("end_restraint")) brace.CustomData["end_restraint"] = "2";

            // The colour default is stored as the string form of a WPF Color rather than as the
            // Color itself.
            if (!brace.CustomData.ContainsKey("colour")) brace.CustomData["colour"] = Colors.Firebrick.ToString();

            if (!brace.CustomData.ContainsKey("material")) brace.CustomData["material"] = "Cast Steel";

            // This step runs after the rotation default, so an "orientation" entry always wins and
            // replaces any "rotation" value, including the "2" default set just above.
            if (brace.CustomData.ContainsKey("orientation")) // backwards capability
            {
                brace.CustomData["rotation"] = brace.CustomData["orientation"];
                // Removing the old key means a later call finds no "orientation" entry and leaves
                // "rotation" alone.
                brace.CustomData.Remove("orientation");
            }

            // InitializeConnector runs only after all the defaults are in place, and it is given
            // the brace's linked entities rather than the brace itself.
            InitializeConnector(brace.LinkedEntities);
        }

        /// <summary>
        /// Assign default custom data for angles
        /// </summary>
        /// <param name="angle"></param>
        private void AssignAngleCustomData(XcEntity angle)
        {
            // The Parent and its Geometry are read only when the key is missing; an angle that
            // already has a length never touches them.
            if (!angle.CustomData.ContainsKey("angle length"))
                angle.CustomData["angle length"] = (angle.Parent.Geometry.GetExtents(true).LengthZ / 0.3048f - 2.0f).ToString();

            if (!angle.CustomData.ContainsKey("section")) angle.CustomData["section"] = "150x150x10EA";

            if (!angle.CustomData.ContainsKey("stability_pt")) angle.CustomData["stability_pt"] = new XcVector3(0, 0, 0).ToString();

            if (!angle.CustomData.ContainsKey("stability_normal")) angle.CustomData["stability_normal"] = new XcVector3(0, 0, 0).ToString();

            if (!angle.CustomData.ContainsKey("material")) angle.CustomData["material"] = "Cast Steel";

            InitializeConnector(angle.LinkedEntities);
        }

        /// <summary>
        /// Assign default custom data for brace angles
        /// </summary>
        /// <param name="angle"></param>
        private void AssignAngle2CustomData(XcEntity angle)
        {
            // This uses the same formula as AssignAngleCustomData but subtracts 1 instead of 2, so
            // a Z extent of 3.048 gives roughly "9".
            if (!angle.CustomData.ContainsKey("angle length"))
                angle.CustomData["angle length"] = (angle.Parent.Geometry.GetExtents(true).LengthZ / 0.3048f - 1.0f).ToString();

            // Unlike AssignAngleCustomData, this method sets no "material" default but does add
            // "description", "internal" and "end_restraint".
            if (!angle.CustomData.ContainsKey("section")) angle.CustomData["section"] = "90x90x10EA";

            if (!angle.CustomData.ContainsKey("description")) angle.CustomData["description"] = "TEST 90x90x10EA";

            if (!angle.CustomData.ContainsKey("stability_pt")) angle.CustomData["stability_pt"] = new XcVector3(0, 0, 0).ToString();

            if (!angle.CustomData.ContainsKey("stability_normal")) angle.CustomData["stability_normal"] = new XcVector3(0, 0, 0).ToString();

            if (!angle.CustomData.ContainsKey("internal")) angle.CustomData["internal"] = "2";

            if (!angle.CustomData.ContainsKey("end_restraint")) angle.CustomData["end_restraint"] = "2";

            InitializeConnector(angle.LinkedEntities);
        }

        /// <summary>
        /// Assign default custom data for I Sec
        /// </summary>
        /// <param name="isec"></param>
        private void AssignISecCustomData(XcEntity isec)
        {
            // The I-section gets the same zero-vector stability defaults and the same "Cast Steel"
            // material as the brace and the plain angle.
            if (!isec.CustomData.ContainsKey("section")) isec.CustomData["section"] = "305x102U33";

            if (!isec.CustomData.ContainsKey("stability_pt")) isec.CustomData["stability_pt"] = new XcVector3(0, 0, 0).ToString();

            if (!isec.CustomData.ContainsKey("stability_normal")) isec.CustomData["stability_normal"] = new XcVector3(0, 0, 0).ToString();

            if (!isec.CustomData.ContainsKey("end_restraint")) isec.CustomData["end_restraint"] = "2";

            if (!isec.CustomData.ContainsKey("material")) isec.CustomData["material"] = "Cast Steel";

            // As in the other three methods, the connector setup comes last, so it runs after the
            // defaults have been filled in.
            InitializeConnector(isec.LinkedEntities);
        }

        #endregion
    }
}
