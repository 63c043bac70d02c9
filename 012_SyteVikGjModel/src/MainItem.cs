using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	/// <summary>
	/// 柱下面的构件
	/// </summary>
	public class MainItem : DataPacket
	{
		/// <summary>
		/// 基墩
		/// </summary>
		private string _Jm;

		/// <summary>
		/// 磉墩
		/// </summary>
		private string _Zj;

		/// <summary>
		/// 古镜
		/// </summary>
		private string _Gujin;

		/// <summary>
		/// 柱脚枋构件
		/// </summary>
		private string _BGj;

		/// <summary>
		/// 栌斗耳枋构件
		/// </summary>
		private string _HGj;

		#region ---属性
		/// <summary>
		/// 基墩
		/// </summary>
		public string Formwork
		{
			get { return _Jm; }
			set { _Jm = value; }
		}

		/// <summary>
		/// 磉墩
		/// </summary>
		public string Column
		{
			get { return _Zj; }
			set { _Zj = value; }
		}

		/// <summary>
		/// 古镜
		/// </summary>
		public string Gujin
		{
			get { return _Gujin; }
			set { _Gujin = value; }
		}

		/// <summary>
		/// 柱脚枋构件
		///  </summary>
		public string BeamPart
		{
			get { return _BGj; }
			set { _BGj = value; }
		}

		/// <summary>
		/// 栌斗耳枋构件
		/// </summary>
		public string SlabPart
		{
			get { return _HGj; }
			set { _HGj = value; }
		}

		#endregion

		#region 函数


		/// <summary>
		/// 清除
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			// All five part names are reset to null, the same value a new instance starts with.
			_Jm = null;
			_Zj = null;
			_Gujin = null;
			_BGj = null;
			_HGj = null;

		}



		/// <summary>
		/// XML编码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			// Property names differ from the stored keys, for example Formwork is saved as "Jm"
			// and Column as "Zj"; files depend on these keys.
			DataPacket.WriteXMLValue(node, "Jm", _Jm);
			DataPacket.WriteXMLValue(node, "Zj", _Zj);
			DataPacket.WriteXMLValue(node, "Gujin", _Gujin);
			DataPacket.WriteXMLValue(node, "BGj", _BGj);
			DataPacket.WriteXMLValue(node, "HGj", _HGj);

		}



		/// <summary>
		/// XML解码
		/// </summary>
		/// <param name="node"></param>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "Jm", ref _Jm);
			DataPacket.ReadXMLValue(node, "Zj", ref _Zj);
			DataPacket.ReadXMLValue(node, "Gujin", ref _Gujin);
			DataPacket.ReadXMLValue(node, "BGj", ref _BGj);
			DataPacket.ReadXMLValue(node, "HGj", ref _HGj);

		}


		/// <summary>
		/// 3D数据包复制函数
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// Only another MainItem supplies the five fields; for other types the base copy alone
			// runs.
			MainItem sou_one = sou as MainItem;
			if (sou_one != null)
			{
				_Jm = sou_one._Jm;
				_Zj = sou_one._Zj;
				_Gujin = sou_one._Gujin;
				_BGj = sou_one._BGj;
				_HGj = sou_one._HGj;

			}
		}

		/// <summary>
		/// 2进制保存函数
		/// </summary>
		/// <param name="stream"></param>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// The write order here defines the binary layout and must match LoadFromStream.
			BinSerial.WriteToStream(stream, _Jm);
			BinSerial.WriteToStream(stream, _Zj);
			BinSerial.WriteToStream(stream, _Gujin);
			BinSerial.WriteToStream(stream, _BGj);
			BinSerial.WriteToStream(stream, _HGj);


		}


		/// <summary>
		/// 2进制载入函数
		/// </summary>
		/// <param name="stream"></param>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			// Read in the same order as written; a mismatch assigns each string to the wrong part.
			BinSerial.ReadFromStream(stream, ref _Jm);
			BinSerial.ReadFromStream(stream, ref _Zj);
			BinSerial.ReadFromStream(stream, ref _Gujin);
			BinSerial.ReadFromStream(stream, ref _BGj);
			BinSerial.ReadFromStream(stream, ref _HGj);

		}
		#endregion
	}
}
