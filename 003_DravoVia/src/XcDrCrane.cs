// The crane object an item of the crane tree holds (XcEntity.XceleRAYtorObject), in its plainest form: only another
// version made one; ErectionManager.UpdateCranes tells the cranes of the crane tree by it.

namespace DravoVia
{
    /// <summary>
    /// A crane of the crane tree (ErectionManager.CraneProperties.cs)
    /// </summary>
    public class XcDrCrane
    {
    }
}
