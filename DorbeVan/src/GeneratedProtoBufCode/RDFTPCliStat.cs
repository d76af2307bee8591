/*
 * Defines a protobuf-net message of five required fields, three uint and two ulong, that also
 * serializes as XML and through .NET ISerializable formatters. Values pass straight through the
 * property wrappers without checks. The tag numbers 1 to 5 on the attributes are the wire identity
 * and match the XML element order. GetObjectData and the protected constructor both delegate to
 * protobuf-net, so the formatter payload is the protobuf encoding. Fields with tags not declared
 * here are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DorbeVan.GeneratedProtoBufCode
{
    /// <summary>
    /// FTP Status
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RDFTPCliStat")]
    [global::System.Xml.Serialization.XmlType(TypeName = "RDFTPCliStat")]
    public class RDFTPCliStat : global::ProtoBuf.IExtensible, System.Runtime.Serialization.ISerializable
    {
        public RDFTPCliStat() {}
        
        private uint _ftpStat;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ftpStat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"ftpStat", Order = 1)]
        public uint ftpStat
        {
            get { return _ftpStat; }
            set { _ftpStat = value; }
        }

        private ulong _ftpTim;
        /// <summary>
        /// A ulong varint can take up to ten bytes. Because the field is required, a value of 0
        /// still costs two bytes: the tag byte and one data byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ftpTim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"ftpTim", Order = 2)]
        public ulong ftpTim
        {
            get { return _ftpTim; }
            set { _ftpTim = value; }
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

        private ulong _upgTim;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"upgTim", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"upgTim", Order = 5)]
        public ulong upgTim
        {
            get { return _upgTim; }
            set { _upgTim = value; }
        }

        /// <summary>
        /// This reads back the protobuf bytes that GetObjectData stored, so both sides must use the
        /// same contract. Renumbering a tag breaks data already saved this way.
        /// </summary>
        protected RDFTPCliStat(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge(info, this);
        }

        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            => global::ProtoBuf.Serializer.Serialize(info, this);
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false, this returns null when no undeclared tag has been read or
        /// added.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
