/*
 * Defines a protobuf-net message with two required unsigned fields, numbered 1 and 2, which are
 * also mapped to XML elements in that order. It supports .NET ISerializable by routing through
 * protobuf-net. GetObjectData writes the protobuf form into SerializationInfo, and the protected
 * constructor merges that form back into a new instance. Fields that the contract does not know
 * are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DorbeVan.GeneratedProtoBufCode
{
    /// <summary>
    /// Comms server status message: the server state (CommsSvrStat) and the last client address.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RDComsSvrStat")]
    [global::System.Xml.Serialization.XmlType(TypeName = "RDComsSvrStat")]
    public class RDComsSvrStat : global::ProtoBuf.IExtensible, System.Runtime.Serialization.ISerializable
    {
        public RDComsSvrStat() {}

        private uint _svrSt;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0. TwosComplement on a
        /// uint gives a plain varint, so 300, for example, takes two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"svrSt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"svrSt", Order = 1)]
        public uint svrSt
        {
            get { return _svrSt; }
            set { _svrSt = value; }
        }

        private uint _lastIP;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lastIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"lastIP", Order = 2)]
        public uint lastIP
        {
            get { return _lastIP; }
            set { _lastIP = value; }
        }

        protected RDComsSvrStat(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : this()
        {
            // This runs after this(), so Merge fills an empty instance with the data that
            // GetObjectData stored.
            global::ProtoBuf.Serializer.Merge(info, this);
        }

        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            => global::ProtoBuf.Serializer.Serialize(info, this);

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
