/*
 * Holds the request and reply structures for a TriggerProjection call and moves them through a
 * Thrift protocol. The request type carries no fields, so reading it only consumes and discards
 * whatever fields arrive, and writing it emits an empty struct. The reply type holds five optional
 * struct fields, each with a flag in a shared Isset value that its property setter raises. Read
 * fills those fields by ID, Write emits at most one of them, and ToString lists the ones that are
 * both flagged and non-null. Each Read and Write brackets its work with a recursion-depth
 * increment and a matching decrement in finally.
 */
#pragma warning disable
#pragma warning restore

public partial class ServiceInterface
{
/// <summary>
/// Request structure with no fields, so its wire form is a struct begin, a stop marker and a struct
/// end.
/// </summary>
[System.Serializable]
    public class TriggerProjection_args : Thrift.Protocol.TBase
    {

        public TriggerProjection_args()
        {
        }

        /// <summary>
        /// Consumes one struct from iprot and keeps nothing, because every field ID falls to the
        /// default branch and is skipped by its wire type.
        /// </summary>
        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            // The depth counter bounds how deeply struct reads can nest. The matching decrement
            // sits in finally, so an exception from the protocol still restores the count.
            iprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TField field;
                iprot.ReadStructBegin();
                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    // A Stop field marks the end of the struct's fields, and this break is the
                    // loop's only exit.
                    if (field.Type == Thrift.Protocol.TType.Stop)
                    { 
                        break;
                    }
                    switch (field.ID)
                    {
                        default: 
                            // Skip uses field.Type to know how much data or how many nested values
                            // to pass over, so a field this type does not know is consumed without
                            // losing its place in the stream.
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
        /// Writes an empty struct: the begin, then the stop marker that Read looks for, then the
        /// end.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            oprot.IncrementRecursionDepth();
            try
            {
                var struc = new Thrift.Protocol.TStruct("TriggerProjection_args");
                oprot.WriteStructBegin(struc);
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Always yields TriggerProjection_args(), since there are no fields to print.
        /// </summary>
        public override string ToString() {
            var __sb = new System.Text.StringBuilder("TriggerProjection_args(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

    /// <summary>
    /// Reply structure with five optional struct fields at IDs 1 through 5.
    /// </summary>
    [System.Serializable]
    public class TriggerProjection_result : Thrift.Protocol.TBase
    {
        private InvalidProjectionCoordinate _ea;
        private ErrorInProjectorCommunication _eb;
        private ProcessInCriticalErrorState _ec;
        private ServiceLockTimeout _ed;
        private LimitedProjection _ee;

        /// <summary>
        /// Presence flags for the five fields. The property setters raise them, and Write and
        /// ToString consult them. Nothing shown clears a flag, so assigning null through a setter
        /// leaves its flag true.
        /// </summary>
        public ServiceInterface.TriggerProjection_result.Isset __isset;

        public InvalidProjectionCoordinate Ea
        {
            get
            {
                return _ea;
            }
            set
            {
                // Every setter follows this pattern, raising its flag and then storing the value,
                // so any assignment counts as set.
                __isset.ea = true;
                this._ea = value;
            }
        }

        public ErrorInProjectorCommunication Eb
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

        public ProcessInCriticalErrorState Ec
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

        public ServiceLockTimeout Ed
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

        public LimitedProjection Ee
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
        /// Because this is a value type, a new result starts with every flag false, and a copy of
        /// __isset does not share its flags with the object.
        /// </summary>
        [System.Serializable]
        public struct Isset
        {
            public bool ea;
            public bool eb;
            public bool ec;
            public bool ed;
            public bool ee;
        }

        public TriggerProjection_result()
        {
        }

        /// <summary>
        /// For each ID from 1 to 5 that arrives with Struct wire type, creates a new instance and
        /// lets it read its own body. A known ID with any other wire type is skipped rather than
        /// rejected.
        /// </summary>
        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            iprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TField field;
                iprot.ReadStructBegin();
                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop)
                    { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                // Assigning through the property raises __isset.ea, so a field
                                // read from the wire is written again by Write. If ID 1 occurs
                                // twice, the later value replaces the earlier one.
                                Ea = new InvalidProjectionCoordinate();
                                Ea.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                Eb = new ErrorInProjectorCommunication();
                                Eb.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                Ec = new ProcessInCriticalErrorState();
                                Ec.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 4:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                Ed = new ServiceLockTimeout();
                                Ed.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 5:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                Ee = new LimitedProjection();
                                Ee.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        // IDs outside 1 to 5 are skipped by their type, as in the request's Read.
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

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            oprot.IncrementRecursionDepth();
            try
            {
                var struc = new Thrift.Protocol.TStruct("TriggerProjection_result");
                oprot.WriteStructBegin(struc);

                // One TField instance is reused, with only its name, type and ID set before each
                // write.
                var field = new Thrift.Protocol.TField();

                // This else-if chain writes at most one field, chosen by the first raised flag in
                // the order ea, eb, ec, ed, ee. For example, when the flags for eb and ed are both
                // raised and both values are non-null, only Eb goes out, as ID 2. If the chosen
                // flag's value is null, the chain has already been entered, so no field is written
                // at all.
                if (this.__isset.ea)
                {
                    if (Ea != null)
                    {
                        field.Name = "Ea";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        Ea.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.eb)
                {
                    if (Eb != null)
                    {
                        field.Name = "Eb";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        Eb.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.ec)
                {
                    if (Ec != null)
                    {
                        field.Name = "Ec";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 3;
                        oprot.WriteFieldBegin(field);
                        Ec.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.ed)
                {
                    if (Ed != null)
                    {
                        field.Name = "Ed";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 4;
                        oprot.WriteFieldBegin(field);
                        Ed.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.ee)
                {
                    if (Ee != null)
                    {
                        field.Name = "Ee";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 5;
                        oprot.WriteFieldBegin(field);
                        Ee.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                // The stop marker is written whether or not a field was emitted, so a result with
                // no flags written is just begin, stop and end.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Unlike Write, this lists every field whose flag is raised and whose value is non-null,
        /// in ID order. With none, it returns TriggerProjection_result().
        /// </summary>
        public override string ToString()
        {
            var __sb = new System.Text.StringBuilder("TriggerProjection_result(");
            bool __first = true;
            if (Ea != null && __isset.ea)
            {
                // __first suppresses the comma separator before the first listed field, so the
                // output reads, for example, TriggerProjection_result(Eb: ..., Ed: ...).
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Ea: ");
                __sb.Append(Ea== null ? "<null>" : Ea.ToString());
            }
            if (Eb != null && __isset.eb)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Eb: ");
                __sb.Append(Eb== null ? "<null>" : Eb.ToString());
            }
            if (Ec != null && __isset.ec)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Ec: ");
                __sb.Append(Ec== null ? "<null>" : Ec.ToString());
            }
            if (Ed != null && __isset.ed)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Ed: ");
                __sb.Append(Ed== null ? "<null>" : Ed.ToString());
            }
            if (Ee != null && __isset.ee)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Ee: ");
                __sb.Append(Ee== null ? "<null>" : Ee.ToString());
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
