using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	/// <summary>
	/// 屋面块体参数
	/// </summary>
	public class YpNodeSet: DataPacket
	{
		/// <summary>
		/// Created in the constructor and filled in place by Clear, AssignFrom and both decoders,
		/// so the object itself is kept across those calls.
		/// </summary>
		private Yp_GjBotNode _YpGjBot;

		
		/// <summary>
		/// 屋面块体参数类
		/// </summary>

		public YpNodeSet()
		{
			_YpGjBot = new Yp_GjBotNode();
		}
		

		/// <summary>
		/// Assigning null here makes Clear, AssignFrom, encoding and loading fail, since they all
		/// use the child directly.
		/// </summary>
		public Yp_GjBotNode BotNode
		{
			get { return _YpGjBot; }
			set { _YpGjBot = value; }
		}
		
		/// <summary>
		/// 清除
		/// </summary>
		public override void Clear()
		{
			base.Clear();
				// The child is cleared in place rather than replaced, so callers holding BotNode
				// keep a valid object.
				_YpGjBot.Clear();			
		}
		
		/// <summary>
		/// XML编码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// The child is stored as one nested value under "YpGjBot" and read back into the
			// existing child object.
			DataPacket.WriteXMLValue(node,"YpGjBot",_YpGjBot);
		}
		
		/// <summary>
		/// XML解码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node,"YpGjBot",_YpGjBot);
		}

		
		/// <summary>
		/// 3D数据包复制函数
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			YpNodeSet sou_one = sou as YpNodeSet;
			if (sou_one != null)
			{
				// The source child's values are copied into this child, so the two sets do not
				// share one node afterwards.
				_YpGjBot.AssignFrom(sou_one._YpGjBot);
			}
		}

		/// <summary>
		/// 2进制保存函数
		/// </summary>
		/// <param name="stream"></param>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// The nested node follows the base data in the stream, and LoadFromStream reads it in
			// the same order.
			BinSerial.WriteToStream(stream,_YpGjBot);
		}

		
		/// <summary>
		/// 2进制载入函数
		/// </summary>
		/// <param name="stream"></param>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,_YpGjBot);
		}



	}
}
