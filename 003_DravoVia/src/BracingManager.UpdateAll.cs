/*
 * Propagates the custom data of one edited entity to every brace in CurrentBraces, then rebuilds
 * each brace's geometry. The entity's ImgSource picks strap, angle or brace handling, while the
 * last branch tests each brace's own ImgSource and picks soldier handling. The optional
 * faceCollection is passed unchanged to each geometry method.
 */
#define PRODUCTIONVERSION
using netDxf.Entities;
using NLog;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Schema;
using DravoVia.API;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using Button = Fluent.Button;
using Color = System.Drawing.Color;
using Image = System.Windows.Controls.Image;
using ListViewItem = System.Windows.Controls.ListViewItem;
using System.Drawing;
namespace DravoVia
{
    public partial class BracingManager : ViewModelBase
    {
        public void UpdateAllObjects(XcEntity objEnt, List<List<XcFace>> faceCollection = null)
        {
            // Returns before touching any brace when there is no active document or tree.
            if (MainVM.ActiveDoc?.ActiveTree == null) return;

            // Copies the source values first, so the loops below read a fixed snapshot while
            // writing into the braces' own dictionaries.
            var customvalues = new Dictionary<string, string>(objEnt.CustomData);

            foreach (var obj in CurrentBraces)
            {
                // The test does not depend on the brace, so a parentless entity skips every brace.
                if (objEnt?.Parent == null) continue;

                if (objEnt.ImgSource == ale.jnh("", 62334))
                {
                    // Overwrites only keys the brace already has and adds no new ones. One key per
                    // branch is excluded, so the brace keeps its own value for it.
                    foreach (var customvalue in customvalues)
                        if (obj.CustomData.ContainsKey(customvalue.Key) && customvalue.Key != ale.jnh("", 63062))
                            obj.CustomData[customvalue.Key] = customvalue.Value;
                    UpdateStrapGeometry(obj, faceCollection);
                }

                else if (objEnt.ImgSource == ale.jnh("", 58228))
                {
                    foreach (var customvalue in customvalues)
                        if (obj.CustomData.ContainsKey(customvalue.Key) && customvalue.Key != ale.jnh("", 63159))
                            obj.CustomData[customvalue.Key] = customvalue.Value;
                    UpdateAngleGeometry(obj, faceCollection);
                }
                else if (objEnt.ImgSource == ale.jnh("", 59591))
                {
                    foreach (var customvalue in customvalues)
                        if (obj.CustomData.ContainsKey(customvalue.Key) && customvalue.Key != ale.jnh("", 63159))
                            obj.CustomData[customvalue.Key] = customvalue.Value;
                    UpdateBraceGeometry(obj, faceCollection);
                }

                else if (obj.ImgSource == ale.jnh("", 61202))
                {
                    foreach (var customvalue in customvalues)
                        if (obj.CustomData.ContainsKey(customvalue.Key) && customvalue.Key != ale.jnh("", 59705))
                            obj.CustomData[customvalue.Key] = customvalue.Value;
                    UpdateSoldierGeometry(obj, faceCollection);
                }
            }
        }
    }
}
