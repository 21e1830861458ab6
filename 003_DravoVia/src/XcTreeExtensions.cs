using DravoVia.Core;

namespace DravoVia;

public static class XcTreeExtensions
{
    /// <summary>Whether the tree is a document's crane tree (its style CRANE, as the erection manager finds it).</summary>
    public static bool IsCrane(this XcTree tree) => tree.Style == eTreeStyle.CRANE;
}
