/*
 * Copies the document's source file line by line up to, but not including, the closing resource
 * data line, then appends a freshly serialized XML document to the same output stream. Before
 * serializing, erection documents get their dimension plates replaced from the application
 * settings, and each existing step file linked from the step tree is embedded in doc.Resources.
 * The copied text must be flushed before the XML is saved, because both write to one stream.
 */
using System;
using System.Windows;
using System.IO;
using DravoVia.Geometry;
using DravoVia.Core;
using Path = System.IO.Path;

namespace DravoVia
{
    public static class FileManager
    {
        /// <summary>
        /// Exports the document to a single file, copying the original file up to its resource data and embedding linked step files
        /// </summary>
        /// <param name="doc">The document to export</param>
        /// <param name="exportFilename">The file name to export to</param>
        public static void SingleFileExport(XcDoc doc, string exportFilename)
        {
            // The file is deleted first because FileMode.OpenOrCreate does not truncate, so a
            // longer old file would leave stale bytes after the new content.
            if (File.Exists(exportFilename))
                File.Delete(exportFilename);
            FileStream outstream = new FileStream(exportFilename, FileMode.OpenOrCreate, FileAccess.Write);
            FileStream instream = new FileStream(doc.Filename, FileMode.Open, FileAccess.Read);
            StreamReader reader = new StreamReader(instream);
            StreamWriter writer = new StreamWriter(outstream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Only a whole-line exact match stops the copy, so the closing line and everything
                // after it are dropped and replaced by the XML written below.
                if (line.Length > 1 && line == "</ResourceData>") break;
                else writer.WriteLine(line);
            }
            // Flushing here puts the copied lines on the stream ahead of the XML that Save writes
            // directly to outstream.
            writer.Flush();
            instream.Close();


            if (doc.GetDocType() == eDocType.Erection)
            {
                // Clearing before copying makes the plate list mirror the current settings, with
                // nothing carried over from an earlier export.
                doc.ErectionDimensionPlates.Clear();
                foreach (var plate in MainWindowViewModel.Instance.Settings.ErectionDimensionSettings.Plates)
                {
                    doc.ErectionDimensionPlates.Add(plate);
                }
            }

            XcTree dimTree = doc.GetTree(eTreeStyle.Steps);
            if (dimTree != null)
            {
                foreach (XcEntity ent in dimTree.GetFlatTreeItems(true))
                {
                    if (ent.IsStep && !string.IsNullOrEmpty(ent.Link))
                    {
                        if (File.Exists(ent.Link))
                        {
                            // The resource key uses forward slashes, so C:\a\b.stp is stored as
                            // C:/a/b.stp; a link already stored under that key is not read again.
                            string path = ent.Link.Replace('\\', '/');
                            if (!doc.Resources.ContainsKey(path))
                            {
                                doc.Resources.Add(path, File.ReadAllBytes(ent.Link));
                            }
                        }
                    }
                    // Every flattened step item is unchecked, whether or not it has a link.
                    ent.IsChecked = false;
                }
            }
            // Serialization runs after the plate and resource changes so both are included.
            DataWriter.CreateXmlDocument(doc).Save(outstream);
            outstream.Flush();
            outstream.Close();
        }
    }
}
