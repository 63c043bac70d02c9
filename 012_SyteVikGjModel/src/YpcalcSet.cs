using SyteVik.Data;
using System.Xml;
using System.IO;



namespace SyteVik.GjModel
{
	/// <summary>
	/// 瓦屋面方量计算设置
	/// </summary>
	public class YpcalcSet : DataPacket
	{


		/// <summary>
		/// 是否包含瓦顶
		/// </summary>
		private string _BHC;

		/// <summary>
		/// 是否包含瓦顶
		/// </summary>
		public string SerialCode
		{
			get { return _BHC; }
			set { _BHC = value; }
		}


		#region 函数


		/// <summary>
		/// 清除
		/// </summary>
		public override void Clear()
		{
			// Only the one string is reset; null is the cleared state.
			base.Clear();
			_BHC = null;

		}



		/// <summary>
		/// XML编码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// "BHC" is the stored element name; the property is called SerialCode but files use
			// this key.
			DataPacket.WriteXMLValue(node, "BHC", _BHC);

		}



		/// <summary>
		/// XML解码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "BHC", ref _BHC);

		}


		/// <summary>
		/// 3D数据包复制函数
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// A source of another type copies only the base part and leaves _BHC unchanged.
			YpcalcSet sou_one = sou as YpcalcSet;
			if (sou_one != null)
			{
				_BHC = sou_one._BHC;

			}
		}

		/// <summary>
		/// 2进制保存函数
		/// </summary>
		/// <param name="stream"></param>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// Written after the base data; LoadFromStream reads it back in the same position.
			BinSerial.WriteToStream(stream, _BHC);


		}


		/// <summary>
		/// 2进制载入函数
		/// </summary>
		/// <param name="stream"></param>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream, ref _BHC);

		}
		#endregion

	}

}
