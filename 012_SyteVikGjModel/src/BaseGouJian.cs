/*
 * Pairs a log string with a GangjinList and routes both through DataPacket's clear, copy, XML and
 * binary-stream operations. The list is created once in the constructor. Clear, XMLDecode,
 * AssignFrom and LoadFromStream then empty, fill or copy it in place, so code holding the GjList
 * reference keeps seeing this object's list.
 */
using System.Xml;
using System.IO;

using SyteVik.Data;
using SyteVik.EntEx;

namespace SyteVik.GjModel
{
	public class BaseGouJian:DataPacket
	{
		string _Logs;
		GangjinList _GjList;
		public BaseGouJian()
		{
			_GjList=new GangjinList();
		}
	

		/// <summary>
		/// 日志
		/// </summary>
		public string Logs
		{
			get
			{
				return _Logs;
			}
			set
			{
				_Logs = value;
			}
		}
		public GangjinList GjList
		{
			get
			{
				return _GjList;
			}
			set
			{
				_GjList = value;
			}
		}
		#region 公共方法
		public override void Clear()
		{
			base.Clear ();
			_Logs=null;
			_GjList.Clear();
		}
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode (node);
			WriteXMLValue(node,"Logs",_Logs);
			WriteXMLValue(node,"GjList",_GjList);
		}
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode (node);
			ReadXMLValue(node,"Logs",ref _Logs);
			ReadXMLValue(node,"GjList",_GjList);
		}
		/// <summary>
		/// 赋值
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom (sou);
			BaseGouJian s=sou as BaseGouJian;
			if(s!=null)
			{
				_Logs=s._Logs;
				_GjList.AssignFrom(s._GjList);
			}
		}
		public override void SaveToStream(Stream stream)
		{
			// Logs is written before GjList, the same order LoadFromStream reads them in.
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_Logs);
			BinSerial.WriteToStream(stream,_GjList);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _Logs);
			BinSerial.ReadFromStream(stream,_GjList);
		}
		#endregion
	}
}
