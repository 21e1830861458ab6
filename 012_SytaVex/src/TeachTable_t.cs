/*
 * Carries four doubles, the X and Y minimum and maximum, as a Thrift struct in which all four
 * fields are required. There is no Isset struct. Write always emits fields 1 to 4 in order. Read
 * records locally which fields arrived and throws INVALID_DATA after the struct ends if any is
 * missing. Neither method compares a minimum with its maximum, so a MinX larger than MaxX passes
 * through as is.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using Thrift.Processor;

/// <summary>
/// //**** the table is used for teach IN
/// </summary>
[Serializable]
public partial class TeachTable_t : TBase {
    /// <summary>
    /// All four default to 0.0 under the parameterless constructor, and a successful Read
    /// overwrites every one of them.
    /// </summary>
    private double _minX;
    private double _maxX;
    private double _minY;
    private double _maxY;

    public double MinX {
      get {
        return _minX;
      }
      set {
        this._minX = value;
      }
    }

    public double MaxX {
      get {
        return _maxX;
      }
      set {
        this._maxX = value;
      }
    }

    public double MinY {
      get {
        return _minY;
      }
      set {
        this._minY = value;
      }
    }

    public double MaxY {
      get {
        return _maxY;
      }
      set {
        this._maxY = value;
      }
    }


    public TeachTable_t() {
    }

    /// <summary>
    /// Goes through the setters, which only store the values; no range or ordering check is made.
    /// </summary>
    public TeachTable_t(double minX, double maxX, double minY, double maxY) : this() {
      this.MinX = minX;
      this.MaxX = maxX;
      this.MinY = minY;
      this.MaxY = maxY;
    }

    public void Read (TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        // These local flags exist only to enforce the required fields during this one read; they
        // are not kept on the object.
        bool isset_minX = false;
        bool isset_maxX = false;
        bool isset_minY = false;
        bool isset_maxY = false;
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          // A field with a known ID but a type other than Double is skipped, so its flag stays
          // false and the check after the loop throws.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Double) {
                MinX = iprot.ReadDouble();
                isset_minX = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Double) {
                MaxX = iprot.ReadDouble();
                isset_maxX = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Double) {
                MinY = iprot.ReadDouble();
                isset_minY = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Double) {
                MaxY = iprot.ReadDouble();
                isset_maxY = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        // Checked in field order, so with both MinX and MaxY missing the exception names MinX.
        // Fields that did arrive stay assigned on the object. The throw is inside the try, so the
        // depth counter is still decremented.
        if (!isset_minX)
          throw new TProtocolException(TProtocolException.INVALID_DATA, nameof(MinX));
        if (!isset_maxX)
          throw new TProtocolException(TProtocolException.INVALID_DATA, nameof(MaxX));
        if (!isset_minY)
          throw new TProtocolException(TProtocolException.INVALID_DATA, nameof(MinY));
        if (!isset_maxY)
          throw new TProtocolException(TProtocolException.INVALID_DATA, nameof(MaxY));
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// No null or flag checks are needed, since doubles always have a value; all four fields are
    /// written in ID order before the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new TStruct( EbEkN.jqj("榈暎ꚦ姸成譹", 34)
);
        oprot.WriteStructBegin(struc);
        var field = new TField();
        // One TField instance is reused; its Name, Type and ID are overwritten before each
        // WriteFieldBegin.
        field.Name = EbEkN.jqj("暎昇", 34)
;
        field.Type = TType.Double;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MinX);
        oprot.WriteFieldEnd();
        field.Name = EbEkN.jqj("暈昇", 35)
;
        field.Type = TType.Double;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MaxX);
        oprot.WriteFieldEnd();
        field.Name = EbEkN.jqj("暉昁", 44)
;
        field.Type = TType.Double;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MinY);
        oprot.WriteFieldEnd();
        field.Name = EbEkN.jqj("暉昊", 36)
;
        field.Type = TType.Double;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MaxY);
        oprot.WriteFieldEnd();
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Prints all four values in field order, each preceded by its separator text, including 0.0
    /// for values never set.
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder( EbEkN.jqj("畸暅梊ꚤ姳成譴Η禱", 8)
);
      __sb.Append( EbEkN.jqj("暌", 8)
);
      __sb.Append(MinX);
      __sb.Append( EbEkN.jqj("暅", 8)
);
      __sb.Append(MaxX);
      __sb.Append( EbEkN.jqj("暔", 176)
);
      __sb.Append(MinY);
      __sb.Append( EbEkN.jqj("暔", 179)
);
      __sb.Append(MaxY);
      // The closing text ends the description after MaxY.
      __sb.Append( EbEkN.jqj("暖", 183)
);
      return __sb.ToString();
    }

}
