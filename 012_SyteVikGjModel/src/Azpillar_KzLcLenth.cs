/*
 * Extends GoujianPara with two position strings, StartPosition and EndPosition, stored under the
 * keys "QgWz" and "NQgWz". Every method runs the GoujianPara version first, so the template id and
 * both parameter lists come before the two positions in XML and in the binary stream.
 */
using System.Xml;
using System.IO;

using SyteVik.Data;
using SyteVik.EntEx;

namespace SyteVik.GjModel
{
	public class Azpillar_KzLcLenth:GoujianPara
	{
		string _QgWz;
		string _NQgWz;
		#region 公共属性
		public string StartPosition
		{
			get
			{
				return _QgWz;
			}
			set
			{
				_QgWz = value;
			}
		}
		public string EndPosition
		{
			get
			{
				return _NQgWz;
			}
			set
			{
				_NQgWz = value;
			}
		}
		#endregion
		#region 公共方法

		public override void Clear()
		{
			base.Clear ();
			_QgWz=null;
			_NQgWz=null;
		}
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode (node);
			WriteXMLValue(node,"QgWz",_QgWz);
			WriteXMLValue(node,"NQgWz",_NQgWz);
		}
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode (node);
			ReadXMLValue(node,"QgWz",ref _QgWz);
			ReadXMLValue(node,"NQgWz",ref _NQgWz);
		}
		/// <summary>
		/// 赋值
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			// The GoujianPara fields are copied by the base call; the two position strings are
			// copied only when sou is also this type.
			base.AssignFrom (sou);
			Azpillar_KzLcLenth s=sou as Azpillar_KzLcLenth;
			if(s!=null)
			{
				_QgWz=s._QgWz;
				_NQgWz=s._NQgWz;
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_QgWz);
			BinSerial.WriteToStream(stream,_NQgWz);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _QgWz);
			BinSerial.ReadFromStream(stream,ref _NQgWz);
		}
		#endregion
	}
}
