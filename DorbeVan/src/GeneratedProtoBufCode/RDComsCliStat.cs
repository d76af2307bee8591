#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DorbeVan.GeneratedProtoBufCode
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RDComsCliStat")]
    [global::System.Xml.Serialization.XmlType(TypeName = "RDComsCliStat")]
    public class RDComsCliStat : global::ProtoBuf.IExtensible, System.Runtime.Serialization.ISerializable
    {
        public RDComsCliStat() {}
        
        private uint _cliSt;
        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 even when the value is 0. TwosComplement on a
        /// uint gives a plain varint, so 300 takes two data bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cliSt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"cliSt", Order = 1)]
        public uint cliSt
        {
            get { return _cliSt; }
            set { _cliSt = value; }
        }

        private uint _sendSt;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sendSt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"sendSt", Order = 2)]
        public uint sendSt
        {
            get { return _sendSt; }
            set { _sendSt = value; }
        }

        private uint _retries;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"retries", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"retries", Order = 3)]
        public uint retries
        {
            get { return _retries; }
            set { _retries = value; }
        }

        private uint _timO;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"timO", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"timO", Order = 4)]
        public uint timO
        {
            get { return _timO; }
            set { _timO = value; }
        }

        /// <summary>
        /// Formatters call this to read back what GetObjectData stored. this() runs first, then
        /// Merge assigns the fields found in the protobuf payload.
        /// </summary>
        protected RDComsCliStat(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge(info, this);
        }

        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            => global::ProtoBuf.Serializer.Serialize(info, this);
        /// <summary>
        /// GetExtensionObject creates this only when createIfMissing is true, and it holds
        /// undeclared tags so a round trip keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
