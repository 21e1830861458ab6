/*
 * Holds the Thrift serialization code for two ServiceInterface messages and declares ISync, the
 * service's operations in synchronous form. ResetTransformation_result adds only a ToString that
 * prints whichever of its five values are both flagged and non-null. ApplyTransformation_args
 * carries one optional string through Read, Write and ToString. In both classes a value counts as
 * present only when its flag in the nested Isset struct is true, and the Name setter raises that
 * flag, so Write and ToString skip a field that was never assigned. Read and Write pair
 * IncrementRecursionDepth with DecrementRecursionDepth in a finally block, so the protocol's depth
 * counter stays balanced even when a read or write throws.
 */
using System;
using System.Collections.Generic;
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


public partial class ServiceInterface {
  #region ISync


  public partial class ResetTransformation_result : TBase {
    /// <summary>
    /// Presence flags, one for each of Ea to Ee. ToString prints a value only when its flag here is
    /// true and the value is also non-null.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool ea;
      public bool eb;
      public bool ec;
      public bool ed;
      public bool ee;
    }

    /// <summary>
    /// Builds a one-line description: the opening text, then each present value after its label,
    /// then the closing text. The __first flag puts the separator before every value except the
    /// first. For example, with only Eb and Ed present the output is the opening, Eb's label and
    /// value, the separator, Ed's label and value, and the closing. With none present, only the
    /// opening and closing appear.
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder( EbEkN.jqj("ǣƁ匝ㅠ唨ō怑Ĳꐎ즌ӏ檑Ƅ悁ŋ蚵ȓ㒨嬊Ŝ鿼ƖꥧØ䢼ɲ", 51)
);
      bool __first = true;
      // A flagged but null value is left out, and so is a non-null value whose flag is false.
      if (Ea != null && __isset.ea) {
        if(!__first) { __sb.Append( EbEkN.jqj("絭끃", 136)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("吺ẓ굛熵", 50)
); __sb.Append(Ea== null ? EbEkN.jqj("恣ѴꜷƔ", 128)
 : Ea.ToString());
      }
      if (Eb != null && __isset.eb) {
        if(!__first) { __sb.Append( EbEkN.jqj("絭끃", 136)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("ᮜức趢来铡槤崙ⵒⱺⱹ↠⭧砙愄뱑<潸", 159)
); __sb.Append(Eb== null ? EbEkN.jqj("恣ѴꜷƔ", 128)
 : Eb.ToString());
      }
      if (Ec != null && __isset.ec) {
        if(!__first) { __sb.Append( EbEkN.jqj("絭끃", 136)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("飿ꃋㆹ핊貶＞劀0颖阚ȡઆ࿧竒镵맓▢", 141)
); __sb.Append(Ec== null ? EbEkN.jqj("恣ѴꜷƔ", 128)
 : Ec.ToString());
      }
      if (Ed != null && __isset.ed) {
        if(!__first) { __sb.Append( EbEkN.jqj("絭끃", 136)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("飭ꃽ㇊핽賁", 181)
); __sb.Append(Ed== null ? EbEkN.jqj("恣ѴꜷƔ", 128)
 : Ed.ToString());
      }
      if (Ee != null && __isset.ee) {
        if(!__first) { __sb.Append( EbEkN.jqj("絭끃", 136)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("ๅดѳ㶙ꫵ", 8)
); __sb.Append(Ee== null ? EbEkN.jqj("恣ѴꜷƔ", 128)
 : Ee.ToString());
      }
      // The closing text is appended whether or not any value was printed.
      __sb.Append( EbEkN.jqj("吨ᝎ壖㕋", 158)
);
      return __sb.ToString();
    }
  }


  [Serializable]
  public partial class ApplyTransformation_args : TBase {
    /// <summary>
    /// Reading through Name does not consult the flag, so a Name that was never set reads as null.
    /// </summary>
    private string _name;

    public string Name {
      get {
        return _name;
      }
      set {
        // The flag is raised even when the assigned value is null; Write and ToString still leave
        // out a null Name.
        __isset.name = true;
        this._name = value;
      }
    }

    /// <summary>
    /// This is public, so a caller can set name to false to drop the value from Write and ToString
    /// without clearing _name.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool name;
    }

    public ApplyTransformation_args() {
    }

    /// <summary>
    /// Fills the object from the protocol. It reads field headers until the stop marker, keeps
    /// field 1 only when it is a string, and skips every other field. Unknown IDs, or a field 1 of
    /// another type, are passed over rather than rejected.
    /// </summary>
    public void Read (TProtocol iprot)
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
              if (field.Type == TType.String) {
                // Assigned through the setter, so __isset.name becomes true.
                Name = iprot.ReadString();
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
        // No required-field check follows: a stream without field 1 leaves Name and its flag as
        // they were before Read.
        iprot.ReadStructEnd();
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Emits the struct header, then field 1 only when Name is non-null and flagged, then the stop
    /// marker that Read's loop waits for.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new TStruct( EbEkN.jqj("掙媦ꪐ蛬싐嫺Ụẋא杉ꗀ", 156)
);
        oprot.WriteStructBegin(struc);
        var field = new TField();
        if (Name != null && __isset.name) {
          field.Name = EbEkN.jqj("崵⨗", 242)
;
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Name);
          oprot.WriteFieldEnd();
        }
        // Written even when no field was, because a reader keeps looping until it sees this
        // marker.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      var __sb = new StringBuilder( EbEkN.jqj("崐⨂ꚱ奤䏥⾤żΙ稥픒䏶콂", 63)
);
      bool __first = true;
      // Same presence rule as Write, so ToString shows exactly what Write would send.
      if (Name != null && __isset.name) {
        if(!__first) { __sb.Append( EbEkN.jqj("柲勔", 142)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("摸♈⼺嬗匳", 184)
); __sb.Append(Name);
      }
      __sb.Append( EbEkN.jqj("崽⨃ꛝ奧䏦⻵ǖΤ稰픘䏙캀", 158)
);
      return __sb.ToString();
    }

  }


/// <summary>
/// Every operation returns its result, or void, directly rather than as a task. The parameter lists
/// here fix the order and types that each call's args struct must carry.
/// </summary>
public interface ISync {
    ProjectorInfo_t getProjectorInfo(string identification);
    void ReadConfig(string filename);
    void WriteConfig(string filename);
    void ResetConfig();
    void LogMessage(LogLevels level, string Message);
    List<LogEntry> GetLogMessages(short numMessages, int levelMask);
    List<LogEntry> GetLogMessagesSince(long timeStamp, int levelMask);
    long GetTimeStamp();
    List<string> GetCoordinatesystemList();
    void RenameCoordinatesystem(string oldname, string newname);
    List<GeoTreeElemId> GetGeoTreeIds(string branchName, GeoTreeElemTypes typeOfElement);
    void RemoveGeoTreeElem(string name);
    bool GeoTreeElemExist(string name);
    void RenameGeoTreeElem(string oldPath, string newPath);
    GeoTreeElement GetGeoTreeElement(string name);
    void UpdateGeoTreeElement(GeoTreeElement el);
    ProjectionElement GetProjectionElement(string name);
    void UpdateProjectionElement(ProjectionElement projectionElement);
    Element3d GetElement3d(string name);
    void UpdateElement3d(Element3d el);
    Polyline GetPolyLine(string name, bool onlyAttributes);
    void SetPolyLine(Polyline poly);
    CircleSegment GetCircleSegment(string name);
    TextElement GetTextElement(string name);
    OvalSegment GetOvalSegment(string name);
    List<List<Vector3D>> GetLineList(string name);
    void SetCircleSegment(CircleSegment circleSeg);
    void SetTextElement(TextElement textElement);
    void SetOvalSegment(OvalSegment ovalSeg);
    GeoTreeGroup GetGroup(string name);
    void SetGroup(GeoTreeGroup group);
    Group3d GetGroup3d(string name);
    void SetGroup3d(Group3d group);
    ClipGroup GetClipGroup(string name);
    void SetClipGroup(ClipGroup group);
    ClipRect GetClipRect(string name);
    void SetClipRect(ClipRect rect);
    Referenceobject GetReferenceobject(string name);
    void SetReferenceobject(Referenceobject refObject);
    DriftCompensationObject GetDriftCompensationObject(string name);
    void SetDriftCompensationObject(DriftCompensationObject dcObject);
    string CreatePolylinesFromRefObject(string name, bool showTracePoints);
    ClipPlane GetClipPlane(string name);
    void SetClipPlane(ClipPlane clipPlane);
    ScanData GetScanData(string name, int startIdx);
    void SetScanData(ScanData scanData);
    PointCloud GetPointCloud(string name);
    void SetPointCloud(PointCloud pointcloud);
    TriangleMesh GetTriangleMesh(string name, int startIdx);
    void SetTriangleMesh(TriangleMesh triangleMesh);
    string FunctionModuleCreate(string type, string branchName);
    void FunctionModuleRegisterClient(string fModUID);
    void FunctionModuleRelease(string functionModuleUID);
    bool FunctionModuleRun(string functionModuleUID);
    bool FunctionModuleStop(string functionModuleUID);
    void FunctionModuleSetProperty(string functionModuleUID, string propertyName, string propertyValue);
    string FunctionModuleGetProperty(string functionModuleUID, string propertyName);
    string FunctionModuleGetPropertyOption(string functionModuleUID, string propertyName, string optionName);
    List<string> FunctionModuleGetInstances();
    double FunctionModuleGetRemainingRunTime(string functionModuleUID);
    string FunctionModuleGetRunExceptionString(string functionModuleUID);
    FunctionModuleStates FunctionModuleGetState(string functionModuleUID);
    void RemoteControlSetMode(short addr, short mode);
    short RemoteControlGetMode(short addr);
    void RemoteControlSetActiveAddrs(List<short> addrs);
    List<short> RemoteControlGetActiveAddrs();
    void RemoteControlSetActiveFunctionModuleUID(short addr, string modUID);
    string RemoteControlGetActiveFunctionModuleUID(short addr);
    void RemoteControlTriggerFrame(short adr, RcCommandCodes cmd, bool toggle, short projector, int timestamp);
    void RemoteControlSetProjectorIdxForSerial(short projectorIdx, string projectorSerial);
    void triggerReflectionStateChanged(string elementName, bool state);
    string GetProperty(string name);
    void SetProperty(string name, string value);
    List<string> GetPropChildren(string name);
    void RegisterForChangedProperty(string name);
    void UnRegisterForChangedProperty(string name);
    void TriggerProjection();
    void ConnectClientEventChannel(int portAtClient);
    void DisconnectClientEventChannel();
    bool CheckLicense();
    bool LoadLicense(string filename);
    void TransferDataToFile(byte[] data, string remoteFilename, bool overwrite);
    void RemoveFile(string remotePath);
    void SetPenColorMap(Dictionary<short,RGBValue> colorMap);
    Dictionary<short,RGBValue> GetPenColorMap();
    string GetVersion();
    void Translate(string name, double dx, double dy, double dz);
    void Rotate(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree);
    void RotateAroundReference(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree, Vector3D rotationCenter);
    void Scale(string name, double scaleFactor);
    void ScaleWithReference(string name, double scaleFactor, Vector3D referencePoint);
    void Reflect(string name, ReferencePlane reflectionPlane);
    void ReflectWithReference(string name, ReferencePlane plane, Vector3D referencePoint);
    /// <summary>
    /// ResetTransformation and ApplyTransformation each take only an element name;
    /// ApplyTransformation_args above carries that one string as field 1.
    /// </summary>
    void ResetTransformation(string name);
    void ApplyTransformation(string name);
  }
  #endregion

}
