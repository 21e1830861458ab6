using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using NLog;
using DravoVia.Core;
using DravoVia.Geometry;
using System.Xml;
using System.Xml.Linq;

namespace DravoVia
{
    /// <summary>
    /// Utility class for cloning data between documents
    /// </summary>
    public static class DataCloning
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Prompts the user to select a source document and clones its configuration into the active document.
        /// This method shows a file open dialog to select the source, then performs the clone operation.
        /// </summary>
        /// <param name="mainVM">The main window view model containing the active document</param>
        public static void Clone(MainWindowViewModel mainVM)
        {
            XcDoc doc = mainVM.ActiveDoc;
            if (doc is null || XcUtils.IsProductionAssembly(doc) == false)
                return;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "XRML files (*.xrml)|*.xrml";
            bool? result = dlg.ShowDialog();
            if (result == false)
                return;

            Clone(doc, mainVM, dlg.FileName);
        }

        /// <summary>
        /// Clones the configuration from a source XRML file into the target document.
        /// This replaces steps/trees in the target document with those from the source file.
        /// </summary>
        /// <param name="doc">The document to clone data into</param>
        /// <param name="mainVM">The main window view model for UI updates</param>
        /// <param name="filename">The source XRML file containing the configuration to clone</param>
        public static void Clone(XcDoc doc, MainWindowViewModel mainVM, string filename)
        {
            FileStream xrmlStream = null;
            try
            {
                xrmlStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (Exception ex)
            {
                if (xrmlStream != null)
                {
                    xrmlStream.Close();
                    xrmlStream.Dispose();
                    xrmlStream = null;
                }
                logger.Error(ex, "Failed to open a file.");

                mainVM.DisplayMessage("Failed to open a file." + ex);
                return;
            }

            XDocument document = new XDocument();
            try
            {
                document = XDocument.Load(xrmlStream);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Failed to open a file.");

                mainVM.DisplayMessage("Failed to open a file." + ex);
                return;
            }
            finally
            {
                xrmlStream.Dispose();
            }

            System.Xml.Linq.XElement xRoot = document.Root;

            // Check if it has the production configuration by checking if it has the settings element.
            if (xRoot.Element("Settings") == null)
            {
                logger.Error("This is not a xrml file.");
                mainVM.DisplayMessage("This is not a xrml file.");
                return;
            }
            if (string.IsNullOrEmpty(doc.GetConfig()))
            {
                logger.Error("Please load a IFC file first.");
                mainVM.DisplayMessage("Please load a IFC file first.");
                return;
            }

            if (xRoot.Element("UseOverallExtentsForDimensioning") != null)
                doc.UseOverallExtentsForDimensioning = Boolean.Parse(xRoot.Element("UseOverallExtentsForDimensioning").Value);
            var editSteps = xRoot.Element("EditSteps");
            if (editSteps != null && editSteps.HasElements)
            {
                doc.ClearUndoHistory();
                doc.SetTree(default(eTreeStyle));
                var production = doc.Trees.Where(a => a.Style == eTreeStyle.Production).FirstOrDefault(); // Production Table
                if (production != null)
                    doc.Trees.Remove(production);
                DataReader.ReadSteps(editSteps, doc, false, true, true);
                production = doc.Trees.Where(a => a.Style == eTreeStyle.Production).FirstOrDefault();
                doc.ActiveTree = production;
                foreach (var entity in production.Items)
                {
                    TreeBuilder.AttachGeometry(entity, doc);
                }

                var resources = xRoot.Element("Resources");
                if (resources != null && resources.HasElements)
                {
                    foreach (var resource in resources.Elements())
                    {
                        DataReader.ReadResourceNode(resource, mainVM.ActiveDoc);
                    }
                }

                var assemblies = production.GetFlatTreeItems().Where(a => a.ImgSource == "Resources/SVG/Assembly.svg").ToList();
                foreach (var assembly in assemblies)
                {
                    foreach (var child in assembly.Children)
                    {
                        if (child.Geometry is not null)
                        {
                            child.Geometry.IsVisible = false;
                            mainVM.GetGeometryLayer().Geometry.Add(child.Geometry);
                        }
                    }
                }
                (mainVM.Tools[nameof(SurfaceInfoTool)] as SurfaceInfoTool).CreateGeometry();
                mainVM.LaserManager.CreateGeometry();
                mainVM.FallProtectionManager.CreateGeometry();
                (mainVM.Tools[nameof(ShippingTool)] as ShippingTool).UpdateAllGeometry();
                (mainVM.Tools[nameof(StorageTool)] as StorageTool).UpdateAllGeometry();

            }
            mainVM.DisplayMessage("Success!");
        }


    }

}
