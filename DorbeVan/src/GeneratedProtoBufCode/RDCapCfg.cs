/*
 * A protobuf-net message contract with one repeated field of RDCapture entries, tag 1. XML
 * serialization can also use it, and so can .NET binary serialization through ISerializable, which
 * routes back into protobuf-net.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorbeVan.GeneratedProtoBufCode
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RDCapCfg")]
	[global::System.Xml.Serialization.XmlType(TypeName=@"RDCapCfg")]
	public class RDCapCfg : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
	{
		public RDCapCfg() {}

		[global::ProtoBuf.ProtoMember(1, Name=@"cap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("cap", Order = 1)]
		public global::System.Collections.Generic.List<RDCapture> cap
		{
			get { return _cap; }
			set { _cap = value; }
		}
		/// <summary>
		/// Starts as an empty list, so deserialization can append to it directly. The setter can
		/// still replace it with null.
		/// </summary>
		private global::System.Collections.Generic.List<RDCapture> _cap = new global::System.Collections.Generic.List<RDCapture>();

		protected RDCapCfg(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
		{
			// protobuf-net fills this instance from the SerializationInfo after the parameterless
			// constructor has created the empty list.
			global::ProtoBuf.Serializer.Merge<RDCapCfg>(info, this);
		}
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ProtoBuf.Serializer.Serialize<RDCapCfg>(info, this);
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net creates this on demand to keep fields with unknown tags, so they survive a
		/// round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
