/*
 * Defines a synchronous service contract and several serializable message types for a service
 * reached through Apache Thrift protocols. ISync declares the operations, and Iface inherits them
 * unchanged. ServiceLockTimeout is both an exception and a Thrift struct, so it can be thrown
 * locally and also encoded with an optional error message. SignalCollectorParameters carries five
 * required settings under field ids 1 to 5. Both of these types pair Read and Write on the same
 * field ids, and both wrap that work in the protocol's recursion-depth counter inside try/finally,
 * so the count stays balanced even when decoding throws.
 */
using Thrift;
using Thrift.Protocol;
using System;
using System.Collections.Generic;

namespace sytavex.thrift
{
    public partial class ServiceInterface
    {
        public partial class getPointSearchResult_result : TBase
        {
            /// <summary>
            /// Holds one flag per optional field to record whether it has been assigned. ToString
            /// requires both this flag and a non-null Success before it prints the value.
            /// </summary>
            [Serializable]
            public struct Isset
            {
                public bool success;
            }

            /// <summary>
            /// Returns "getPointSearchResult_result()" when Success is null or its flag is unset.
            /// Otherwise it returns "getPointSearchResult_result(Success: ...)", with the text
            /// coming from Success's own ToString.
            /// </summary>
            public override string ToString()
            {
                System.Text.StringBuilder __sb = new System.Text.StringBuilder("getPointSearchResult_result(");
                bool __first = true;
                if (Success != null && __isset.success)
                {
                    if (!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Success: ");
                    __sb.Append(Success == null ? "<null>" : Success.ToString());
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Adds no members of its own, so implementing Iface means implementing every method
        /// declared in ISync.
        /// </summary>
        public interface Iface : ISync
        {
        }

        /// <summary>
        /// Each method hands back its value directly, or returns void, rather than going through a
        /// Task or callback. A caller therefore has the result as soon as the call returns.
        /// </summary>
        public interface ISync
        {
            void setRefSensorPGARef(string identification, short pgared, short refplus, short pgagreen);
            void setRefSensorActiveDiodes(string identification, short activeDiodes);
            short getRMSADCValue(string identification);
            ProjectorInfo getProjectorInfo(string projector);
            void removeProjector(string projector);
            void replaceProjector(string oldProjector, string newProjector);
            void ReadConfig(string filename);
            void WriteConfig(string filename);
            void ResetConfig();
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
            void setMajorityVoteParameters(int m, int n, double threshold);
            string CreatePolylinesFromRefObject(string name, bool showTracePoints);

            ClipPlane GetClipPlane(string name);
            void SetClipPlane(ClipPlane clipPlane);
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
            void setBufferVelocity(int dx, int dy);
            string GetProperty(string name);
            void SetProperty(string name, string value);
            List<string> GetPropChildren(string name);
            void RegisterForChangedProperty(string name);
            void UnRegisterForChangedProperty(string name);
            void updateProjection();
            void stopProjection();



            void ConnectClientEventChannel(int portAtClient);
            void DisconnectClientEventChannel();
            void writeFile(byte[] data, string filename);
            void loadLicense(string filename);
            bool checkLicense(string licenseModule);
            LicenseInfo getLicenseInfo();
            LicenseValidity getLicenseValidity();
            void SetPenColorMap(Dictionary<short, sytavex.thrift.RGBValue> colorMap);
            Dictionary<short, RGBValue> GetPenColorMap();
            Version getApiVersion();
            void Translate(string name, double dx, double dy, double dz);
            void Rotate(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree);
            void RotateAroundReference(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree, Vector3D rotationCenter);
            void Scale(string name, double scaleFactor);
            void ScaleWithReference(string name, double scaleFactor, Vector3D referencePoint);
            void Reflect(string name, ReferencePlane reflectionPlane);
            void ReflectWithReference(string name, ReferencePlane plane, Vector3D referencePoint);
            void ResetTransformation(string name);
            void ApplyTransformation(string name);
            SignalCollectorParameters getSignalCollectorParameters();
            void setSignalCollectorParameters(SignalCollectorParameters parameters);
            void activateRemoteControl(bool activate);
            void activateReflectionDetection(bool activate);
            ProjectorConnectionParameters getProjectorConnectionParameters();
            void setProjectorConnectionParameters(ProjectorConnectionParameters parameters);
            GlobalProjectionParameters getGlobalProjectionParameters();
            GlobalProjectionParameters getGlobalProjectionDefaults();
            void setGlobalProjectionParameters(GlobalProjectionParameters parameters);
            ProjectionParameters getProjectionParameters(string projector);
            ProjectionParameters getProjectionDefaults(string projector);
            void setProjectionParameters(ProjectionParameters parameters, string projector);
            void projectMarkers(string projector, List<Vector2D> positions, List<MarkerType> types, List<int> sizes);
            void setCoordinateSystem(CoordinateSystem coordinateSystem);
            CoordinateSystem getCoordinateSystem(string name);
            void calculateProjectorSetup(string coordinateSystem, string projector, Dictionary<string, Vector2D> positions);
            void setDriftCompensation(DriftCompensation data);
            DriftCompensation getDriftCompensation(string name);
            void calculateDriftCompensation(string name, Dictionary<string, Vector2D> positions);
            void setPointSearchParameters(PointSearchParameters parameters);
            PointSearchParameters getPointSearchParameters();
            void startPointSearch(string projector, Vector2D position, PointSearchParameters options);
            PointSearchResult getPointSearchResult(string projector);
        }
    }

    /// <summary>
    /// Can be thrown as an exception and also serialized as a struct. Its single optional field, id
    /// 1, carries the message. With no message set, the struct encodes as nothing but its stop
    /// marker.
    /// </summary>
    [Serializable]
    public class ServiceLockTimeout : TException, TBase
    {
        [Serializable]
        public struct Isset
        {
            /// <summary>
            /// Set only through the ErrorMessage setter, including by Read. Write and ToString
            /// check it alongside a non-null value.
            /// </summary>
            public bool errorMessage;
        }
        private string _errorMessage;
        public ServiceLockTimeout.Isset __isset;
        /// <summary>
        /// Assigning any value marks the field as set, even null. Write still leaves out a null
        /// message, because it requires both a non-null value and the flag.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return this._errorMessage;
            }
            set
            {
                this.__isset.errorMessage = true;
                this._errorMessage = value;
            }
        }

        /// <summary>
        /// Leaves the message null and its flag false, so a fresh instance writes an empty struct
        /// and prints "ServiceLockTimeout()".
        /// </summary>
        public ServiceLockTimeout()
        {
        }

        public void Read(TProtocol iprot)
        {
            // Depth is raised before reading and lowered in finally. A stream that throws midway
            // therefore still leaves the protocol's nesting counter where it started.
            iprot.IncrementRecursionDepth();
            try
            {
                iprot.ReadStructBegin();
                // Fields may arrive in any order. The loop consumes them one at a time until the
                // Stop marker that ends the struct.
                while (true)
                {
                    TField field = iprot.ReadFieldBegin();
                    if (field.Type == TType.Stop)
                    {
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            // Only id 1 with a string payload is accepted. Assigning through the
                            // property also sets __isset.errorMessage, so a later Write or
                            // ToString includes the message.
                            if (field.Type == TType.String)
                            {
                                this.ErrorMessage = iprot.ReadString();
                            }
                            else
                            {
                                // A field 1 with the wrong type is read past and dropped.
                                // ErrorMessage and its flag keep whatever they held before.
                                TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default:
                            // Skip reads past the whole value of the given type, nested containers
                            // included, which keeps the stream aligned on the next field header.
                            // Unknown ids are dropped without error.
                            TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    // Each ReadFieldBegin is closed by ReadFieldEnd, mirroring the
                    // WriteFieldBegin/WriteFieldEnd pairs in Write.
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
                TStruct struc = new TStruct("ServiceLockTimeout");
                oprot.WriteStructBegin(struc);
                // TField is a value type. The default instance is filled in only when the message
                // is actually written.
                TField field = default(TField);
                // Both conditions must hold. With no field 1 written, the reader's loop never hits
                // case 1, and its ErrorMessage stays null and unflagged.
                if (this.ErrorMessage != null && this.__isset.errorMessage)
                {
                    field.Name = "ErrorMessage";
                    field.Type = TType.String;
                    // Read matches on this id, not on the name, so it must stay in step with case
                    // 1 in Read.
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteString(this.ErrorMessage);
                    oprot.WriteFieldEnd();
                }
                // The stop marker is written even when no field precedes it, and it is what ends
                // Read's loop.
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
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ServiceLockTimeout(");
            bool __first = true;
            // For example, ErrorMessage "busy" gives "ServiceLockTimeout(ErrorMessage: busy)". A
            // null or unset message gives "ServiceLockTimeout()".
            if (this.ErrorMessage != null && this.__isset.errorMessage)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ErrorMessage: ");
                __sb.Append(this.ErrorMessage);
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }

    /// <summary>
    /// Unlike ServiceLockTimeout, every field here is required. Write always emits all five, and
    /// Read rejects a struct that lacks any of them.
    /// </summary>
    [Serializable]
    public class SignalCollectorParameters : TBase
    {
        public bool RemoteControl { get; set; }

        public bool ReflectionDetection { get; set; }

        /// <summary>
        /// Carried as I16 on the wire, as are the two thresholds below, so each value is limited to
        /// -32768..32767.
        /// </summary>
        public short SignalCollectionInterval { get; set; }

        public short RefDetThreshold { get; set; }

        public short FrameRepThreshold { get; set; }

        /// <summary>
        /// Fills in the defaults: both switches on, interval 100, RefDetThreshold 5,
        /// FrameRepThreshold 3. These are the values an instance keeps until set or read.
        /// </summary>
        public SignalCollectorParameters()
        {
            RemoteControl = true;
            ReflectionDetection = true;
            SignalCollectionInterval = 100;
            RefDetThreshold = 5;
            FrameRepThreshold = 3;
        }

        /// <summary>
        /// Chains to the parameterless constructor, then overwrites all five properties, so the
        /// defaults never survive this overload.
        /// </summary>
        public SignalCollectorParameters(bool remoteControl, bool reflectionDetection, short signalCollectionInterval, short refDetThreshold, short frameRepThreshold) : this()
        {
            RemoteControl = remoteControl;
            ReflectionDetection = reflectionDetection;
            SignalCollectionInterval = signalCollectionInterval;
            RefDetThreshold = refDetThreshold;
            FrameRepThreshold = frameRepThreshold;
        }

        public void Read(TProtocol iprot)
        {
            // As in ServiceLockTimeout.Read, the depth counter is restored in finally, so a
            // required-field failure below does not leak a level.
            iprot.IncrementRecursionDepth();
            try
            {
                // Local flags record which required fields arrived with the expected type during
                // this call. They are separate from the properties, which already hold defaults
                // and cannot show presence.
                bool isset_RemoteControl = false;
                bool isset_ReflectionDetection = false;
                bool isset_SignalCollectionInterval = false;
                bool isset_RefDetThreshold = false;
                bool isset_FrameRepThreshold = false;
                TField field;
                iprot.ReadStructBegin();

                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    if (field.Type == TType.Stop)
                    {
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            // A field whose type does not match is skipped and its flag stays
                            // false. A mistyped field therefore counts as missing and ends in the
                            // INVALID_DATA exception after the loop.
                            if (field.Type == TType.Bool)
                            {
                                RemoteControl = iprot.ReadBool();
                                isset_RemoteControl = true;
                            }
                            else
                            {
                                TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == TType.Bool)
                            {
                                ReflectionDetection = iprot.ReadBool();
                                isset_ReflectionDetection = true;
                            }
                            else
                            {
                                TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == TType.I16)
                            {
                                SignalCollectionInterval = iprot.ReadI16();
                                isset_SignalCollectionInterval = true;
                            }
                            else
                            {
                                TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 4:
                            if (field.Type == TType.I16)
                            {
                                RefDetThreshold = iprot.ReadI16();
                                isset_RefDetThreshold = true;
                            }
                            else
                            {
                                TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 5:
                            if (field.Type == TType.I16)
                            {
                                FrameRepThreshold = iprot.ReadI16();
                                isset_FrameRepThreshold = true;
                            }
                            else
                            {
                                TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default:
                            // Unknown ids are consumed and ignored, so extra fields sent by a peer
                            // do not cause a failure.
                            TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
                // The required checks run only after the whole struct has been consumed, so the
                // stream is positioned past it even when a check throws. Properties assigned in
                // the loop keep their new values. For example, input with ids 1 to 4 updates four
                // properties and leaves FrameRepThreshold at its prior value (3 on a fresh
                // instance), then this chain throws INVALID_DATA at the fifth check.
                if (!isset_RemoteControl)
                {
                    throw new TProtocolException(TProtocolException.INVALID_DATA);
                }
                if (!isset_ReflectionDetection)
                {
                    throw new TProtocolException(TProtocolException.INVALID_DATA);
                }
                if (!isset_SignalCollectionInterval)
                {
                    throw new TProtocolException(TProtocolException.INVALID_DATA);
                }
                if (!isset_RefDetThreshold)
                {
                    throw new TProtocolException(TProtocolException.INVALID_DATA);
                }
                if (!isset_FrameRepThreshold)
                {
                    throw new TProtocolException(TProtocolException.INVALID_DATA);
                }
            }
            finally
            {
                iprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Writes all five fields unconditionally, in id order 1 to 5, matching the cases in Read.
        /// Output from this method always passes Read's required checks.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            oprot.IncrementRecursionDepth();
            try
            {
                TStruct struc = new TStruct("SignalCollectorParameters");
                oprot.WriteStructBegin(struc);
                // One TField value is reused. Its Name, Type and ID are overwritten before each
                // WriteFieldBegin, so every field must reset all three.
                TField field = new TField();
                field.Name = "RemoteControl";
                field.Type = TType.Bool;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(RemoteControl);
                oprot.WriteFieldEnd();
                field.Name = "ReflectionDetection";
                field.Type = TType.Bool;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(ReflectionDetection);
                oprot.WriteFieldEnd();
                field.Name = "SignalCollectionInterval";
                field.Type = TType.I16;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI16(SignalCollectionInterval);
                oprot.WriteFieldEnd();
                field.Name = "RefDetThreshold";
                field.Type = TType.I16;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteI16(RefDetThreshold);
                oprot.WriteFieldEnd();
                field.Name = "FrameRepThreshold";
                field.Type = TType.I16;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteI16(FrameRepThreshold);
                oprot.WriteFieldEnd();
                // The stop marker after field 5 is what ends the loop in Read.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Booleans print as True/False through StringBuilder.Append(bool). For example, the
        /// defaults give "SignalCollectorParameters(RemoteControl: True, ReflectionDetection: True,
        /// SignalCollectionInterval: 100, RefDetThreshold: 5, FrameRepThreshold: 3)".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("SignalCollectorParameters(");
            __sb.Append("RemoteControl: ");
            __sb.Append(RemoteControl);
            __sb.Append(", ReflectionDetection: ");
            __sb.Append(ReflectionDetection);
            __sb.Append(", SignalCollectionInterval: ");
            __sb.Append(SignalCollectionInterval);
            __sb.Append(", RefDetThreshold: ");
            __sb.Append(RefDetThreshold);
            __sb.Append(", FrameRepThreshold: ");
            __sb.Append(FrameRepThreshold);
            __sb.Append(")");
            return __sb.ToString();
        }

    }
}
