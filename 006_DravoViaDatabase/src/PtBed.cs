/*
 * Holds one bed record as plain mutable properties: its identifiers, dimensions, its fabricator's
 * identifiers and the pours on it. ToString summarizes the bed number and the pour count.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.Database;

public class PtBed
{
    public PtBed()
    {
    }

    private Guid guid;
    private long id;
    /// <summary>
    /// Has no initializer, so it stays null until set.
    /// </summary>
    private string bedNo;
    private double formLen;
    /// <summary>
    /// Length, width and height start at -1, while formLen starts at zero.
    /// </summary>
    private double bedLen = -1d;
    private double bedWidth = -1d;
    private double bedHeight = -1d;
    private Guid fabricatorGuid;
    private long fabricatorId;
    /// <summary>
    /// Starts as an empty list, so a new bed reports zero pours; the setter swaps in the given list
    /// reference.
    /// </summary>
    private List<PtPour> pours = new List<PtPour>();

    public Guid Guid
    {
        get => guid;
        set => guid = value;
    }

    public long Id
    {
        get => id;
        set => id = value;
    }

    public string BedNo
    {
        get => bedNo;
        set => bedNo = value;
    }

    public double FormLen
    {
        get => formLen;
        set => formLen = value;
    }

    public double BedLen
    {
        get => bedLen;
        set => bedLen = value;
    }

    public double BedWidth
    {
        get => bedWidth;
        set => bedWidth = value;
    }

    public double BedHeight
    {
        get => bedHeight;
        set => bedHeight = value;
    }

    public Guid FabricatorGUID
    {
        get => fabricatorGuid;
        set => fabricatorGuid = value;
    }

    public long FabricatorId
    {
        get => fabricatorId;
        set => fabricatorId = value;
    }

    public List<PtPour> Pours
    {
        get => pours;
        set => pours = value;
    }

    public override string ToString()
    {
        // A null BedNo concatenates as an empty string, so a new bed prints "Bed Id:   Pours: 0".
        return "Bed Id: " + BedNo + "  Pours: " + Pours.Count.ToString();
    }
}
