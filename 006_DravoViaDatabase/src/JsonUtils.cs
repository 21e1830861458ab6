namespace DravoVia.Database
{
    public static class JsonUtils
    {
        /// <summary>
        /// Strips the response wrapper and returns the content of "result".
        /// </summary>
        public static string RemoveAbpFromJson(string str)
        {
            var ind1 = str.IndexOf(':');
            str = str.Substring(ind1 + 1);
            var ind2 = str.IndexOf("\"success\"");
            str = str.Substring(0, ind2 - 1);
            return str;
        }
    }
}
