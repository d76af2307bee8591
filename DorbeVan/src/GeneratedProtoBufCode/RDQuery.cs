/*
 * Describes a query message for protobuf-net and XmlSerializer. Four required numeric fields are
 * always written, and two optional uint fields, chNo and limit, track whether they were set. Each
 * optional field keeps a nullable backing value and reports 0 when absent. Each also has a
 * Specified flag and ShouldSerialize/Reset methods that serializers use to skip the field. As in
 * the other contracts, ISerializable is routed through protobuf-net, and an extension store is
 * kept for undeclared fields.
 */
namespace DorbeVan.GeneratedProtoBufCode
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RDQuery")]
    [global::System.Xml.Serialization.XmlType(TypeName = "RDQuery")]
    public class RDQuery : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {
        public RDQuery() { }
        private uint _dType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"dType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("dType", Order = 1)]
        public uint dType
        {
            get { return _dType; }
            set { _dType = value; }
        }
        /// <summary>
        /// Null means absent; any assignment through chNo, even 0, marks the field present.
        /// </summary>
        private uint? _chNo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"chNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("chNo", Order = 2)]
        public uint chNo
        {
            // Returns 0 when absent, so the value alone cannot tell unset from an explicit 0; use
            // chNoSpecified to tell them apart.
            get { return _chNo ?? default(uint); }
            set { _chNo = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chNoSpecified
        {
            get { return _chNo != null; }
            // State changes only when the flag flips. Setting true on an absent field stores the
            // getter's current value, which is 0, and setting false on a present field clears it
            // to null. Example: chNo = 7, then chNoSpecified = true leaves 7 unchanged;
            // chNoSpecified = false drops it, and chNo then reads 0.
            set { if (value == (_chNo == null)) _chNo = value ? this.chNo : (uint?)null; }
        }
        /// <summary>
        /// Serializers look this method up by name, so field 2 is written only when chNo is
        /// present; Reset returns the field to absent.
        /// </summary>
        private bool ShouldSerializechNo() { return chNoSpecified; }
        private void ResetchNo() { chNoSpecified = false; }
        
        private uint _sType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("sType", Order = 3)]
        public uint sType
        {
            get { return _sType; }
            set { _sType = value; }
        }
        private ulong _start;
        /// <summary>
        /// 64-bit unsigned values are also written as plain varints, taking up to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("start", Order = 4)]
        public ulong start
        {
            get { return _start; }
            set { _start = value; }
        }
        private ulong _end;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("end", Order = 5)]
        public ulong end
        {
            get { return _end; }
            set { _end = value; }
        }
        private uint? _limit;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("limit", Order = 6)]
        public uint limit
        {
            // Follows the same pattern as chNo: reads 0 when absent, and limitSpecified separates
            // an unset limit from an explicit 0.
            get { return _limit ?? default(uint); }
            set { _limit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool limitSpecified
        {
            get { return _limit != null; }
            set { if (value == (_limit == null)) _limit = value ? this.limit : (uint?)null; }
        }
        private bool ShouldSerializelimit() { return limitSpecified; }
        private void Resetlimit() { limitSpecified = false; }

        /// <summary>
        /// After default construction, protobuf-net merges the payload held in info into this
        /// instance, matching what GetObjectData below writes.
        /// </summary>
        protected RDQuery(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this() { global::ProtoBuf.Serializer.Merge<RDQuery>(info, this); }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            { global::ProtoBuf.Serializer.Serialize<RDQuery>(info, this); }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
