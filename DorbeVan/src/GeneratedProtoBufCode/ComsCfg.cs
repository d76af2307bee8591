/*
 * Defines two message contracts for network and communications settings that protobuf-net can read
 * and write, with the same member order also mapped for XmlSerializer. RDComsCfg holds two
 * Ethernet flags, an optional nested RD_IPs block with four 32-bit values, four text settings and
 * two numeric codes; RD_IPs is reached through its ethIP property. Both types plug into .NET
 * ISerializable by routing SerializationInfo through protobuf-net. Both also keep an extension
 * store that is created on demand, so fields read from the wire that the contract does not declare
 * can be kept.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
    /// <summary>
    /// Each value is held as a bare uint with no conversion here, so the byte order is whatever the
    /// caller packs into it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RD_IPs")]
    [global::System.Xml.Serialization.XmlType(TypeName="RD_IPs")]
    public class RD_IPs : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {
        public RD_IPs() {}
        private uint _ipAddr;
        /// <summary>
        /// The number in ProtoMember is the field's identity on the wire, so renumbering or reusing
        /// 1 to 4 breaks reading data written earlier. With TwosComplement a uint is written as a
        /// plain varint: small values take one byte, and large values take up to five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ipAddr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("ipAddr", Order=1)]
        public uint ipAddr
        {
            get { return _ipAddr; }
            set { _ipAddr = value; }
        }
        private uint _subnet;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"subnet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("subnet", Order=2)]
        public uint subnet
        {
            get { return _subnet; }
            set { _subnet = value; }
        }
        private uint _gw;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("gw", Order=3)]
        public uint gw
        {
            get { return _gw; }
            set { _gw = value; }
        }
        private uint _dns;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"dns", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("dns", Order=4)]
        public uint dns
        {
            get { return _dns; }
            set { _dns = value; }
        }
        /// <summary>
        /// Deserialization constructor for .NET formatters: it runs the default constructor first,
        /// then protobuf-net merges the payload held in info into this instance. GetObjectData
        /// below writes that same payload into info.
        /// </summary>
        protected RD_IPs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this() { global::ProtoBuf.Serializer.Merge<RD_IPs>(info, this); }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            { global::ProtoBuf.Serializer.Serialize<RD_IPs>(info, this); }
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true, for example when an
        /// undeclared field arrives; with false it may stay null.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDComsCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName="RDComsCfg")]
    public class RDComsCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {
        public RDComsCfg() {}
        private bool _eth;
        /// <summary>
        /// Required bools are written even when false, so a reader always receives eth and ethdhcp.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"eth")]
        [global::System.Xml.Serialization.XmlElement("eth", Order=1)]
        public bool eth
        {
            get { return _eth; }
            set { _eth = value; }
        }
        private bool _ethdhcp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ethdhcp")]
        [global::System.Xml.Serialization.XmlElement("ethdhcp", Order=2)]
        public bool ethdhcp
        {
            get { return _ethdhcp; }
            set { _ethdhcp = value; }
        }
        /// <summary>
        /// Optional and null by default, and DefaultValue(null) means field 3 is not written while
        /// ethIP is unset. A reader that gets no field 3 leaves ethIP null, so callers must
        /// null-check it before reading the addresses.
        /// </summary>
        private RD_IPs _ethIP = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ethIP")]
        [global::System.Xml.Serialization.XmlElement("ethIP", Order=3)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RD_IPs ethIP
        {
            get { return _ethIP; }
            set { _ethIP = value; }
        }
        private string _apn;
        /// <summary>
        /// apn, user, pass and url are all marked required, and they start out null because nothing
        /// assigns them at construction.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"apn")]
        [global::System.Xml.Serialization.XmlElement("apn", Order=4)]
        public string apn
        {
            get { return _apn; }
            set { _apn = value; }
        }
        private string _user;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"user")]
        [global::System.Xml.Serialization.XmlElement("user", Order=5)]
        public string user
        {
            get { return _user; }
            set { _user = value; }
        }
        private string _pass;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"pass")]
        [global::System.Xml.Serialization.XmlElement("pass", Order=6)]
        public string pass
        {
            get { return _pass; }
            set { _pass = value; }
        }
        private string _url;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"url")]
        [global::System.Xml.Serialization.XmlElement("url", Order=7)]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        private uint _devId;
        /// <summary>
        /// devId and prot use the same varint encoding as the RD_IPs numbers; this type gives no
        /// meaning to their values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"devId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("devId", Order=8)]
        public uint devId
        {
            get { return _devId; }
            set { _devId = value; }
        }
        private uint _prot;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"prot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("prot", Order=9)]
        public uint prot
        {
            get { return _prot; }
            set { _prot = value; }
        }
        /// <summary>
        /// This is the same ISerializable bridge as in RD_IPs, with RDComsCfg as the type argument
        /// so that protobuf-net applies this contract.
        /// </summary>
        protected RDComsCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this() { global::ProtoBuf.Serializer.Merge<RDComsCfg>(info, this); }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            { global::ProtoBuf.Serializer.Serialize<RDComsCfg>(info, this); }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
