namespace DravoVia.IFC
{
    /// <summary>
    /// One single-value property of an IFC object: the property set it stands in, its name and
    /// its value as text.
    /// </summary>
    public class IfcPropertyItem
    {
        public string PropertySetName { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
