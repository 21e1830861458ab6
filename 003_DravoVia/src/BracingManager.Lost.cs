namespace DravoVia
{
    public partial class BracingManager
    {
        /// <summary>
        /// The show braces command switches the braces on or off
        /// </summary>
        private void ShowBracesAction()
        {
            ShowBraces = !ShowBraces;
        }
    }
}
