/*
 * Groups six node records, each a GoujianPara subtype, in one DataPacket and drives every
 * operation on them: reset, XML encode and decode, copy, and binary save and load. The constructor
 * creates all six. Each override runs the base version and then applies the same operation to the
 * children in one fixed order: VertGjBot, NVertGjTop, VertGjTop, HorzGjIn, HorzGjD, HorzGjBot.
 */
using System.IO;

using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel {
	public class LbNodeSet:DataPacket {
		#region -- 本地字段和属性 --
		Lb_VertGjBotNode _VertGjBot;
		Lb_NVertGjTopNode _NVertGjTop;
		Lb_VertGjTopNode _VertGjTop;
		Lb_HorzGjInNode _HorzGjIn;
		Lb_HorzGjDNode _HorzGjD;
		Lb_HorzGjBotNode _HorzGjBot;
		
		public Lb_VertGjBotNode VertGjBot {
			get { return _VertGjBot; }
			set { _VertGjBot=value; }
		}
		
		public Lb_NVertGjTopNode NVertGjTop {
			get { return _NVertGjTop; }
			set { _NVertGjTop=value; }
		}
		
		public Lb_VertGjTopNode VertGjTop {
			get { return _VertGjTop; }
			set { _VertGjTop=value; }
		}
		
		public Lb_HorzGjInNode HorzGjIn {
			get { return _HorzGjIn; }
			set { _HorzGjIn=value; }
		}
		
		/// <summary>
		/// This exposes _HorzGjD under another name; its XML key stays HorzGjD.
		/// </summary>
		public Lb_HorzGjDNode HorzDJoint {
			get { return _HorzGjD; }
			set { _HorzGjD=value; }
		}
		
		/// <summary>
		/// Likewise, this maps to the XML key HorzGjBot.
		/// </summary>
		public Lb_HorzGjBotNode HorzBotJoint {
			get { return _HorzGjBot; }
			set { _HorzGjBot=value; }
		}
		
		#region -- 构造/析构 --
		public LbNodeSet():base() {
			// The overrides below call methods on these children without null checks, so each one
			// must exist from construction onward. A null set through a property would make reset,
			// encoding, copying and streaming throw.
			_VertGjBot=new Lb_VertGjBotNode();
			_NVertGjTop=new Lb_NVertGjTopNode();
			_VertGjTop=new Lb_VertGjTopNode();
			_HorzGjIn=new Lb_HorzGjInNode();
			_HorzGjD=new Lb_HorzGjDNode();
			_HorzGjBot=new Lb_HorzGjBotNode();
		}
		
		#endregion
		
		#endregion
		#region -- 重载方法 --
		
		public override void Clear() {
			base.Clear();
			_VertGjBot.Clear();
			_NVertGjTop.Clear();
			_VertGjTop.Clear();
			_HorzGjIn.Clear();
			_HorzGjD.Clear();
			_HorzGjBot.Clear();
		}
		
		/*重载：将数据写入XML节点*/
		public override void XMLEncode(XmlNode node) {
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node,"VertGjBot",_VertGjBot);
			DataPacket.WriteXMLValue(node,"NVertGjTop",_NVertGjTop);
			DataPacket.WriteXMLValue(node,"VertGjTop",_VertGjTop);
			DataPacket.WriteXMLValue(node,"HorzGjIn",_HorzGjIn);
			DataPacket.WriteXMLValue(node,"HorzGjD",_HorzGjD);
			DataPacket.WriteXMLValue(node,"HorzGjBot",_HorzGjBot);
		}
		
		/*重载：从XML节点读取数据*/
		public override void XMLDecode(XmlNode node) {
			base.XMLDecode(node);
			// The children are passed without ref, so decoding fills the existing instances and
			// cannot swap in new ones.
			DataPacket.ReadXMLValue(node,"VertGjBot",_VertGjBot);
			DataPacket.ReadXMLValue(node,"NVertGjTop",_NVertGjTop);
			DataPacket.ReadXMLValue(node,"VertGjTop",_VertGjTop);
			DataPacket.ReadXMLValue(node,"HorzGjIn",_HorzGjIn);
			DataPacket.ReadXMLValue(node,"HorzGjD",_HorzGjD);
			DataPacket.ReadXMLValue(node,"HorzGjBot",_HorzGjBot);
		}
		
		public override void AssignFrom(DataPacket sou) {
			base.AssignFrom(sou);
			LbNodeSet sou2=sou as LbNodeSet;
			if(sou2!=null) {
				// Each child copies values into itself rather than this packet taking over sou2's
				// child objects.
				_VertGjBot.AssignFrom(sou2._VertGjBot);
				_NVertGjTop.AssignFrom(sou2._NVertGjTop);
				_VertGjTop.AssignFrom(sou2._VertGjTop);
				_HorzGjIn.AssignFrom(sou2._HorzGjIn);
				_HorzGjD.AssignFrom(sou2._HorzGjD);
				_HorzGjBot.AssignFrom(sou2._HorzGjBot);
			}
		}
		
		/*重载：将数据保存到流*/
		public override void SaveToStream(Stream stream) {
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,(IBinSerial)_VertGjBot);
			BinSerial.WriteToStream(stream,(IBinSerial)_NVertGjTop);
			BinSerial.WriteToStream(stream,(IBinSerial)_VertGjTop);
			BinSerial.WriteToStream(stream,(IBinSerial)_HorzGjIn);
			BinSerial.WriteToStream(stream,(IBinSerial)_HorzGjD);
			BinSerial.WriteToStream(stream,(IBinSerial)_HorzGjBot);
		}
		
		/*重载：从流读取数据*/
		public override void LoadFromStream(Stream stream) {
			base.LoadFromStream(stream);
			// Reads follow the same six-child order as SaveToStream. The stream holds no names, so
			// both lists must change together.
			BinSerial.ReadFromStream(stream,(IBinSerial)_VertGjBot);
			BinSerial.ReadFromStream(stream,(IBinSerial)_NVertGjTop);
			BinSerial.ReadFromStream(stream,(IBinSerial)_VertGjTop);
			BinSerial.ReadFromStream(stream,(IBinSerial)_HorzGjIn);
			BinSerial.ReadFromStream(stream,(IBinSerial)_HorzGjD);
			BinSerial.ReadFromStream(stream,(IBinSerial)_HorzGjBot);
		}
		#endregion
	}
}
