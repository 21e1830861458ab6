using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Base of every IFC entity: the step file number (#id) and the attribute contract the reader
    /// and writer use. Parse receives the attributes one by one in their schema order;
    /// GetAttributes gives them back in the same order.
    /// </summary>
    public abstract class IfcSuper
    {
        public int id;

        public virtual void Parse(object attribute, int atbIndex)
        {
        }

        public virtual List<object> GetAttributes()
        {
            return new List<object>();
        }
    }

    /// <summary>
    /// A defined type (IfcLabel, IfcLengthMeasure ...): a single value read from a typed parameter
    /// such as IFCLABEL('x') and written back as its step text.
    /// </summary>
    public interface IfcSuperType
    {
        void Parse(object attribute);

        string Serialize();
    }
}
