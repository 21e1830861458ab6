/*
 * Carries drawing-item values in public fields; ProdGUID starts as Guid.Empty and every string
 * starts null.
 */
namespace DravoVia.Database
{
    public class PtDrawingItem
    {
        public Guid ProdGUID = Guid.Empty;
        public string? Mark;
        public string? SheetNum;
        public string? EngineerCheck;
        public string? DrafterCheck;
        public string? Drafter1;
        public string? Drafter2;
        public string? Drafter3;
        public string? Drafter4;
    }
}
