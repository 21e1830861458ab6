/*
 * Execute only takes a snapshot of the active document's surface info: each entry becomes a new
 * PieceSurfaceData with its code, mark, type and surface items copied over, and the document is
 * left unchanged. UnExecute empties the document's dictionary, refills it from that snapshot and
 * refreshes the surface info tool.
 */
using System.Collections.ObjectModel;
using DravoVia.Core;

namespace DravoVia.Commands;

public class NewStructureSurfaceInfoCommand : XcCommand
{
    private MainWindowViewModel _mainVM;
    private ObservableCollection<PieceSurfaceData> _pieceSurfaceInfoDataItems;

    public NewStructureSurfaceInfoCommand(MainWindowViewModel mainVM)
    {
        _name = "Nuovo oggetto risorsa";
        _mainVM = mainVM;
    }

    public override void Execute()
    {
        // The list is created before the null check, so UnExecute always has something to loop
        // over. If no document was active, the snapshot stays empty and undo leaves the dictionary
        // empty.
        _pieceSurfaceInfoDataItems = [];
        XcDoc doc = _mainVM.ActiveDoc;
        if (doc is null)
            return;
        foreach (var item in doc.SurfaceInfoDataItems.Values)
        {
            var pieceData = new PieceSurfaceData();
            pieceData.Code = item.Code;
            pieceData.Mark = item.Mark;
            pieceData.ObjectType = item.ObjectType;
            foreach (var elem in item.SurfaceItems)
            {
                pieceData.SurfaceItems.Add(elem);
            }

            _pieceSurfaceInfoDataItems.Add(pieceData);
        }
    }

    public override void UnExecute()
    {
        var doc = _mainVM.ActiveDoc;
        if (doc is null)
            return;
        doc.SurfaceInfoDataItems.Clear();
        foreach (PieceSurfaceData piece in _pieceSurfaceInfoDataItems)
        {
            // Entries are keyed by Mark through the indexer. If two pieces share a mark, the later
            // one replaces the earlier instead of throwing.
            doc.SurfaceInfoDataItems[piece.Mark] = piece;
        }

        var surfaceInfoTool = _mainVM.Tools["SurfaceInfoTool"] as SurfaceInfoTool;
        surfaceInfoTool.UpdateSurfaceInfoPieces();
    }
}
