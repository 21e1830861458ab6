/*
 * Turns delimited strings back into vectors, a matrix, annotation position pairs, custom dimension
 * positions and revision entries. Each public method splits its input on a separator, parses every
 * piece in turn and collects the results; no state is kept between calls. Parsing is strict.
 * float.Parse, int.Parse and DateTime.Parse throw on malformed text, and a piece with too few
 * fields throws an index error rather than being skipped.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;
namespace DravoVia.Core;
public static class CustomDataUtils
{
    public static List<XcVector3> DeserializeVector3(string data, string delimeter)
    {
        // RemoveEmptyEntries drops empty pieces, so an empty string gives an empty list and a
        // doubled delimiter adds no vector.
        string[] array = data.Split(new string[1] { delimeter }, StringSplitOptions.RemoveEmptyEntries);
        List<XcVector3> list = new List<XcVector3>();
        string[] array2 = array;
        foreach (string hash in array2)
        {
            list.Add(XcVector3.FromHash(hash));
        }
        return list;
    }
    public static XcMatrix DeserializeMatrix(string data)
    {
        data = data.Substring(data.IndexOf("matrix") + 1);
        string[] array = data.Split('(');
        List<float[]> list = new List<float[]>();
        string[] array2 = array;
        foreach (string s in array2)
        {
            string s2 = s.Remove(s.IndexOf(")"));
            float[] item = ParseForComma(s2);
            list.Add(item);
        }
        // The first four parsed groups, in order, become the XcMatrix constructor arguments; fewer
        // than four throw an index error, and any further groups are ignored.
        return new XcMatrix(list[0], list[1], list[2], list[3]);
    }

    private static float[] ParseForComma(string s)
    {
        string[] array = s.Split(',');
        int num = array.Length;
        float[] array2 = new float[num];
        for (int index = 0; index < num; index++)
        {
            // float.Parse follows the current culture, so the decimal separator it accepts depends
            // on the machine's settings.
            array2[index] = float.Parse(array[index]);
        }
        return array2;
    }

    public static Dictionary<XcVector3, XcVector3> DeserializeAnnotationPostions(string data, string delimeter)
    {
        string[] array = data.Split(new string[1] { delimeter }, StringSplitOptions.RemoveEmptyEntries);
        Dictionary<XcVector3, XcVector3> dictionary = new Dictionary<XcVector3, XcVector3>();
        string[] array2 = array;
        foreach (string text in array2)
        {
            string[] array3 = text.Split(':');
            // Add throws if two pieces share the same first vector, judged by XcVector3's
            // equality.
            dictionary.Add(new XcVector3(array3[0]), new XcVector3(array3[1]));
        }
        return dictionary;
    }

    public static List<CustomDimensionPosition> DeserializeCustomDimensions(string data, string delimeter)
    {
        string[] array = data.Split(new string[1] { delimeter }, StringSplitOptions.RemoveEmptyEntries);
        List<CustomDimensionPosition> list = new List<CustomDimensionPosition>();
        string[] array2 = array;
        foreach (string s in array2)
        {
            string[] array3 = s.Split(':');
            CustomDimensionPosition customDimensionPosition = new CustomDimensionPosition();
            customDimensionPosition.Hash = array3[0];
            customDimensionPosition.ExtensionDirection = new XcVector3(array3[1]);
            customDimensionPosition.ExtensionLength = float.Parse(array3[2]);
            // The fourth field is optional: a piece with only three fields leaves
            // ExtensionStartOffset at its default of 0.
            if (array3.Length > 3)
            {
                customDimensionPosition.ExtensionStartOffset = float.Parse(array3[3]);
            }
            list.Add(customDimensionPosition);
        }
        return list;
    }

    public static List<XcRevisionEntry> DeserializeRevisionEntries(string data)
    {
        List<XcRevisionEntry> list = new List<XcRevisionEntry>();
        // Only the first character of each delimiter constant is used, and the check below skips
        // empty pieces.
        string[] array = data.Split(Constants.DELIMETER_SAVE[0]);
        foreach (string text in array)
        {
            if (!string.IsNullOrEmpty(text))
            {
                string[] array2 = text.Split(Constants.DELIMETER_SCHEMA_ITEM[0]);
                XcRevisionEntry xcRevisionEntry = new XcRevisionEntry(DateTime.Parse(array2[2]));
                xcRevisionEntry.RevisionNumber = int.Parse(array2[0]);
                xcRevisionEntry.Description = array2[1];
                // Every revision entry loaded here is marked as not deletable.
                xcRevisionEntry.CanBeDeleted = false;
                list.Add(xcRevisionEntry);
            }
        }
        return list;
    }
}
/// <summary>
/// Holds one parsed dimension piece. Its public fields stay null or 0 until
/// DeserializeCustomDimensions fills them.
/// </summary>
public class CustomDimensionPosition
{
    public string Hash;
    public XcVector3 ExtensionDirection;
    public float ExtensionLength;
    public float ExtensionStartOffset;
}
