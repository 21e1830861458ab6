using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;


#pragma warning disable SYSLIB0011 // Type or member is obsolete

/// <summary>
/// This namespace was especially created for the communication using Thrift.
/// PointSearchParameters is the data structure for search
///  parameters in the analysis.
/// PointSearchResult is the data structure for search results in analysis.
/// </summary>
namespace sytavex.thrift
{
  #if (!SILVERLIGHT)
  [Serializable]
  #endif
  /// <summary>
  /// This data structure contains all the necessary point
  /// search parameters for the algorithm.
  /// </summary>
  public class PointSearchParameters : TBase
  {
    private int _detectionThreshold;
    private int _searchSize;
    private int _feedSize;
    private int _stepSize;
    private int _maxTrials;
    private int _rescaleTrials;
    private int _rescaleFactor;
    private int _reducedThresholdTrials;
    private int _reducedThresholdFactor;
    private int _validationZoneFactor;
    private int _minNumFounds;
    private int _maxNumSearches;
    private double _maxDistBetweenFounds;

    public Isset __isset;

    public int DetectionThreshold
    {
      get
      {
        return _detectionThreshold;
      }
      set
      {
        __isset.detectionThreshold = true;
        this._detectionThreshold = value;
      }
    }

    public int SearchSize
    {
      get
      {
        return _searchSize;
      }
      set
      {
        __isset.searchSize = true;
        this._searchSize = value;
      }
    }

    public int FeedSize
    {
      get
      {
        return _feedSize;
      }
      set
      {
        __isset.feedSize = true;
        this._feedSize = value;
      }
    }

    public int StepSize
    {
      get
      {
        return _stepSize;
      }
      set
      {
        __isset.stepSize = true;
        this._stepSize = value;
      }
    }

    public int MaxTrials
    {
      get
      {
        return _maxTrials;
      }
      set
      {
        __isset.maxTrials = true;
        this._maxTrials = value;
      }
    }

    public int RescaleTrials
    {
      get
      {
        return _rescaleTrials;
      }
      set
      {
        __isset.rescaleTrials = true;
        this._rescaleTrials = value;
      }
    }

    public int RescaleFactor
    {
      get
      {
        return _rescaleFactor;
      }
      set
      {
        __isset.rescaleFactor = true;
        this._rescaleFactor = value;
      }
    }

    public int ReducedThresholdTrials
    {
      get
      {
        return _reducedThresholdTrials;
      }
      set
      {
        __isset.reducedThresholdTrials = true;
        this._reducedThresholdTrials = value;
      }
    }

    public int ReducedThresholdFactor
    {
      get
      {
        return _reducedThresholdFactor;
      }
      set
      {
        __isset.reducedThresholdFactor = true;
        this._reducedThresholdFactor = value;
      }
    }

    public int ValidationZoneFactor
    {
      get
      {
        return _validationZoneFactor;
      }
      set
      {
        __isset.validationZoneFactor = true;
        this._validationZoneFactor = value;
      }
    }

    public int MinNumFounds
    {
      get
      {
        return _minNumFounds;
      }
      set
      {
        __isset.minNumFounds = true;
        this._minNumFounds = value;
      }
    }

    public int MaxNumSearches
    {
      get
      {
        return _maxNumSearches;
      }
      set
      {
        __isset.maxNumSearches = true;
        this._maxNumSearches = value;
      }
    }

    public double MaxDistBetweenFounds
    {
      get
      {
        return _maxDistBetweenFounds;
      }
      set
      {
        __isset.maxDistBetweenFounds = true;
        this._maxDistBetweenFounds = value;
      }
    }


    #if (!SILVERLIGHT)
    [Serializable]
    #endif
    public struct Isset
    {
      public bool detectionThreshold;
      public bool searchSize;
      public bool feedSize;
      public bool stepSize;
      public bool maxTrials;
      public bool rescaleTrials;
      public bool rescaleFactor;
      public bool reducedThresholdTrials;
      public bool reducedThresholdFactor;
      public bool validationZoneFactor;
      public bool minNumFounds;
      public bool maxNumSearches;
      public bool maxDistBetweenFounds;
    }

    public PointSearchParameters() {
    }

    public void Read(TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) {
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.I32) {
                DetectionThreshold = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                SearchSize = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                FeedSize = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I32) {
                StepSize = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                MaxTrials = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.I32) {
                RescaleTrials = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.I32) {
                RescaleFactor = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.I32) {
                ReducedThresholdTrials = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.I32) {
                ReducedThresholdFactor = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.I32) {
                ValidationZoneFactor = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.I32) {
                MinNumFounds = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              if (field.Type == TType.I32) {
                MaxNumSearches = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 13:
              if (field.Type == TType.Double) {
                MaxDistBetweenFounds = iprot.ReadDouble();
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
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("PointSearchParameters");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.detectionThreshold) {
          field.Name = "DetectionThreshold";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(DetectionThreshold);
          oprot.WriteFieldEnd();
        }
        if (__isset.searchSize) {
          field.Name = "SearchSize";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SearchSize);
          oprot.WriteFieldEnd();
        }
        if (__isset.feedSize) {
          field.Name = "FeedSize";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(FeedSize);
          oprot.WriteFieldEnd();
        }
        if (__isset.stepSize) {
          field.Name = "StepSize";
          field.Type = TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(StepSize);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxTrials) {
          field.Name = "MaxTrials";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MaxTrials);
          oprot.WriteFieldEnd();
        }
        if (__isset.rescaleTrials) {
          field.Name = "RescaleTrials";
          field.Type = TType.I32;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(RescaleTrials);
          oprot.WriteFieldEnd();
        }
        if (__isset.rescaleFactor) {
          field.Name = "RescaleFactor";
          field.Type = TType.I32;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(RescaleFactor);
          oprot.WriteFieldEnd();
        }
        if (__isset.reducedThresholdTrials) {
          field.Name = "ReducedThresholdTrials";
          field.Type = TType.I32;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ReducedThresholdTrials);
          oprot.WriteFieldEnd();
        }
        if (__isset.reducedThresholdFactor) {
          field.Name = "ReducedThresholdFactor";
          field.Type = TType.I32;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ReducedThresholdFactor);
          oprot.WriteFieldEnd();
        }
        if (__isset.validationZoneFactor) {
          field.Name = "ValidationZoneFactor";
          field.Type = TType.I32;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(ValidationZoneFactor);
          oprot.WriteFieldEnd();
        }
        if (__isset.minNumFounds) {
          field.Name = "MinNumFounds";
          field.Type = TType.I32;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MinNumFounds);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxNumSearches) {
          field.Name = "MaxNumSearches";
          field.Type = TType.I32;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MaxNumSearches);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxDistBetweenFounds) {
          field.Name = "MaxDistBetweenFounds";
          field.Type = TType.Double;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxDistBetweenFounds);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString()
    {
      StringBuilder __sb = new StringBuilder("PointSearchParameters(");
      bool __first = true;
      if (__isset.detectionThreshold) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DetectionThreshold: ");
        __sb.Append(DetectionThreshold);
      }
      if (__isset.searchSize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SearchSize: ");
        __sb.Append(SearchSize);
      }
      if (__isset.feedSize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FeedSize: ");
        __sb.Append(FeedSize);
      }
      if (__isset.stepSize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StepSize: ");
        __sb.Append(StepSize);
      }
      if (__isset.maxTrials) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxTrials: ");
        __sb.Append(MaxTrials);
      }
      if (__isset.rescaleTrials) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RescaleTrials: ");
        __sb.Append(RescaleTrials);
      }
      if (__isset.rescaleFactor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RescaleFactor: ");
        __sb.Append(RescaleFactor);
      }
      if (__isset.reducedThresholdTrials) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReducedThresholdTrials: ");
        __sb.Append(ReducedThresholdTrials);
      }
      if (__isset.reducedThresholdFactor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReducedThresholdFactor: ");
        __sb.Append(ReducedThresholdFactor);
      }
      if (__isset.validationZoneFactor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ValidationZoneFactor: ");
        __sb.Append(ValidationZoneFactor);
      }
      if (__isset.minNumFounds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MinNumFounds: ");
        __sb.Append(MinNumFounds);
      }
      if (__isset.maxNumSearches) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxNumSearches: ");
        __sb.Append(MaxNumSearches);
      }
      if (__isset.maxDistBetweenFounds) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxDistBetweenFounds: ");
        __sb.Append(MaxDistBetweenFounds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
