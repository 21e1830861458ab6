public partial class ServiceInterface
{
    public partial class SetGroup3d_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
    {
        /// <summary>
        /// One flag per optional field, all false in a default Isset value; a flag records that a
        /// value was assigned, not that the value is non-null.
        /// </summary>
        [System.Serializable]
        public struct Isset
        {
            public bool ea;
            public bool eb;
            public bool ec;
            public bool ed;
        }

        /// <summary>
        /// Builds text like "SetGroup3d_result(Eb: X, Ed: Y)": each of Ea, Eb, Ec and Ed is listed,
        /// in that fixed order, only when its reference is non-null and its flag in __isset is set.
        /// __first__ keeps the ", " separator off the first listed field. If none qualifies, the
        /// result is "SetGroup3d_result()".
        /// </summary>
        public override string ToString()
        {
            var __sb__ = new System.Text.StringBuilder("SetGroup3d_result(");
            var __first__ = true;
            // Casting to object makes this a plain reference comparison against null (default of a
            // class type), so any equality operators the exception type defines are not used.
            if ((object)Ea != default(ProcessInCriticalErrorState) && __isset.ea)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Ea: ");
                __sb__.Append((object)Ea== null ? "<null>" : Ea.ToString());
            }
            if ((object)Eb != default(ServiceLockTimeout) && __isset.eb)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Eb: ");
                __sb__.Append((object)Eb== null ? "<null>" : Eb.ToString());
            }
            if ((object)Ec != default(InvalidRelativePath) && __isset.ec)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Ec: ");
                __sb__.Append((object)Ec== null ? "<null>" : Ec.ToString());
            }
            if ((object)Ed != default(ElementHasWrongType) && __isset.ed)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Ed: ");
                __sb__.Append((object)Ed== null ? "<null>" : Ed.ToString());
            }
            __sb__.Append(")");
            return __sb__.ToString();
        }
    }

    /// <summary>
    /// Request arguments carrying a single optional string, Name, sent as Thrift field 1 of type
    /// String.
    /// </summary>
    [System.Serializable]
    public class GetClipGroup_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
    {
        /// <summary>
        /// Assign through Name rather than this field so that __isset.name is kept in step with the
        /// value.
        /// </summary>
        private string _name;

        public string Name
        {
            get
            {
                return _name;
            }
            // The flag is set even when null is assigned, so a flagged Name can still be null;
            // Write and ToString therefore test both the flag and null.
            set
            {
                __isset.name = true;
                this._name = value;
            }
        }

        /// <summary>
        /// Public and mutable, so callers can clear a flag directly to keep a field off the wire
        /// without resetting its value.
        /// </summary>
        public Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool name;
        }

        /// <summary>
        /// Leaves Name null and __isset.name false, so Write emits only the stop marker until Name
        /// is assigned.
        /// </summary>
        public GetClipGroup_args() {
        }

        /// <summary>
        /// Reads fields until the Stop marker. Field 1 of type String sets Name, which also sets
        /// its flag. A field 1 of any other type, or any other ID, is skipped rather than rejected,
        /// so Name keeps its earlier value and flag. If no field 1 arrives, Name stays as it was
        /// before the call.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Lets the protocol count nesting depth so it can enforce its recursion limit; the
            // matching decrement is in finally so the count stays balanced when reading throws.
            iprot.IncrementRecursionDepth();
            try
            {
                iprot.ReadStructBegin();
                while (true)
                {
                    Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                    // The Stop field ends the struct and has no matching ReadFieldEnd, so the loop
                    // breaks before reaching that call.
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.String) {
                                Name = iprot.ReadString();
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    // Called for every non-stop field, including skipped ones, so the protocol's
                    // field framing stays aligned.
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }
            finally
            {
                iprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Writes the struct header, then field 1 only when Name is both flagged and non-null, then
        /// the stop marker and struct end. A reader of the output then leaves Name untouched,
        /// usually null.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            oprot.IncrementRecursionDepth();
            try
            {
                var struc = new Thrift.Protocol.TStruct("GetClipGroup_args");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (Name != null && __isset.name) {
                    field.Name = "name";
                    field.Type = Thrift.Protocol.TType.String;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteString(Name);
                    oprot.WriteFieldEnd();
                }
                // The stop marker is written even when no field is, so the reader's field loop
                // always has an end.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Gives "GetClipGroup_args(Name: abc)" when Name is flagged and non-null, and
        /// "GetClipGroup_args()" otherwise; Name is appended as is, without quoting.
        /// </summary>
        public override string ToString() {
            var __sb__ = new System.Text.StringBuilder("GetClipGroup_args(");
            var __first__ = true;
            if (Name != null && __isset.name)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Name: ");
                __sb__.Append(Name);
            }
            __sb__.Append(")");
            return __sb__.ToString();
        }
    }

    /// <summary>
    /// Reply for fetching a clip group by name: field 0 carries the ClipGroup on success, and
    /// fields 1 to 5 each carry one kind of error struct.
    /// </summary>
    [System.Serializable]
    public class GetClipGroup_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
    {
        /// <summary>
        /// Each backing field pairs with a flag in __isset that its property setter raises; read
        /// and write the values through the properties.
        /// </summary>
        private ClipGroup _success;
        private ElementDoesNotExist _ea;
        private ProcessInCriticalErrorState _eb;
        private ServiceLockTimeout _ec;
        private ElementHasWrongType _ed;
        private InvalidRelativePath _ee;

        public ClipGroup Success
        {
            get
            {
                return _success;
            }
            set
            {
                __isset.success = true;
                this._success = value;
            }
        }

        public ElementDoesNotExist Ea
        {
            get
            {
                return _ea;
            }
            set
            {
                __isset.ea = true;
                this._ea = value;
            }
        }

        public ProcessInCriticalErrorState Eb
        {
            get
            {
                return _eb;
            }
            set
            {
                __isset.eb = true;
                this._eb = value;
            }
        }

        public ServiceLockTimeout Ec
        {
            get
            {
                return _ec;
            }
            set
            {
                __isset.ec = true;
                this._ec = value;
            }
        }

        public ElementHasWrongType Ed
        {
            get
            {
                return _ed;
            }
            set
            {
                __isset.ed = true;
                this._ed = value;
            }
        }

        public InvalidRelativePath Ee
        {
            get
            {
                return _ee;
            }
            set
            {
                __isset.ee = true;
                this._ee = value;
            }
        }

        /// <summary>
        /// success maps to field ID 0 and ea through ee to IDs 1 through 5; Write consults these
        /// flags in that order.
        /// </summary>
        public Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool success;
            public bool ea;
            public bool eb;
            public bool ec;
            public bool ed;
            public bool ee;
        }

        public GetClipGroup_result() {
        }

        /// <summary>
        /// Each known ID expects a Struct. A fresh object is created and asked to read itself from
        /// the same protocol, so its own depth increment counts towards the nesting limit.
        /// Mismatched types and unknown IDs are skipped. Nothing here enforces a single set field:
        /// if the stream holds Success and Ec, both end up set and flagged.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            iprot.IncrementRecursionDepth();
            try
            {
                iprot.ReadStructBegin();
                while (true)
                {
                    Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 0:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                // A new instance is created for each occurrence, so a repeated
                                // field ID replaces the earlier value instead of merging into it.
                                Success = new ClipGroup();
                                Success.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Ea = new ElementDoesNotExist();
                                Ea.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Eb = new ProcessInCriticalErrorState();
                                Eb.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Ec = new ServiceLockTimeout();
                                Ec.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 4:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Ed = new ElementHasWrongType();
                                Ed.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 5:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Ee = new InvalidRelativePath();
                                Ee.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

        /// <summary>
        /// The else-if chain writes at most one field: the first flagged one in the order Success,
        /// Ea, Eb, Ec, Ed, Ee. With success and ec both flagged, only Success is written. Only that
        /// first flagged field is examined, so if it is null nothing is written at all. For
        /// example, with Success flagged but null and Ea set, the output holds only the stop
        /// marker.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            oprot.IncrementRecursionDepth();
            try
            {
                var struc = new Thrift.Protocol.TStruct("GetClipGroup_result");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (this.__isset.success) {
                    if (Success != null) {
                        // Read dispatches on field.ID and type, not on this name, so the ID and
                        // type written here are what a reader relies on.
                        field.Name = "Success";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 0;
                        oprot.WriteFieldBegin(field);
                        Success.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                } else if (this.__isset.ea) {
                    if (Ea != null) {
                        field.Name = "Ea";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        Ea.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                } else if (this.__isset.eb) {
                    if (Eb != null) {
                        field.Name = "Eb";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        Eb.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                } else if (this.__isset.ec) {
                    if (Ec != null) {
                        field.Name = "Ec";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 3;
                        oprot.WriteFieldBegin(field);
                        Ec.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                } else if (this.__isset.ed) {
                    if (Ed != null) {
                        field.Name = "Ed";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 4;
                        oprot.WriteFieldBegin(field);
                        Ed.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                } else if (this.__isset.ee) {
                    if (Ee != null) {
                        field.Name = "Ee";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 5;
                        oprot.WriteFieldBegin(field);
                        Ee.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                // Always emitted, so the reader's loop ends even when no field was written.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Unlike Write, this lists every field that is flagged and non-null, in ID order. An
        /// object holding Success and Ec therefore prints both, even though Write would send only
        /// Success.
        /// </summary>
        public override string ToString() {
            var __sb__ = new System.Text.StringBuilder("GetClipGroup_result(");
            var __first__ = true;
            if (Success != null && __isset.success)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Success: ");
                // The inner null test repeats the outer condition, so for a listed field it always
                // takes the ToString branch.
                __sb__.Append(Success== null ? "<null>" : Success.ToString());
            }
            if ((object)Ea != default(ElementDoesNotExist) && __isset.ea)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Ea: ");
                __sb__.Append((object)Ea== null ? "<null>" : Ea.ToString());
            }
            if ((object)Eb != default(ProcessInCriticalErrorState) && __isset.eb)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Eb: ");
                __sb__.Append((object)Eb== null ? "<null>" : Eb.ToString());
            }
            if ((object)Ec != default(ServiceLockTimeout) && __isset.ec)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Ec: ");
                __sb__.Append((object)Ec== null ? "<null>" : Ec.ToString());
            }
            if ((object)Ed != default(ElementHasWrongType) && __isset.ed)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Ed: ");
                __sb__.Append((object)Ed== null ? "<null>" : Ed.ToString());
            }
            // The last listed field closes the text with ")", giving for example
            // "GetClipGroup_result(Ee: X)" when only Ee qualifies.
            if ((object)Ee != default(InvalidRelativePath) && __isset.ee)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Ee: ");
                __sb__.Append((object)Ee== null ? "<null>" : Ee.ToString());
            }
            __sb__.Append(")");
            return __sb__.ToString();
        }
    }

}
