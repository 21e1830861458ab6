namespace DravoVia
{
    /// <summary>
    /// Tree image names of items the laser tools create and look for again (LaserDrawUtils, LaserCheckTool)
    /// </summary>
    public static class IconService
    {
        public const string left_brace16 = "left_brace16";
    }
}
