/*
 * Holds a template id and two string lists, documented as parameter names and parameter values,
 * and implements DataPacket's clear, copy, XML and binary-stream methods for them. The lists are
 * created in the constructor; Clear empties them in place, and AssignFrom fills them from the
 * source's lists with StringList.Assign. Azpillar_KzLcLenth builds on this class, so the order
 * used here sets the start of its stream and XML layout.
 */
using System.Xml;
using System.IO;

using SyteVik.Data;
using SyteVik.EntEx;

namespace SyteVik.GjModel
{
	public class GoujianPara:DataPacket
	{
		string _TxId;
		StringList _ParNames;
		StringList _Pars;
		public GoujianPara()
		{
			_ParNames=new StringList();
			_Pars=new StringList();
		}
	

		public string TemplateId
		{
			get
			{
				return _TxId;
			}
			set
			{
				_TxId = value;
			}
		}
		/// <summary>
		/// 参数名
		/// </summary>
		public StringList ParNames
		{
			get
			{
				return _ParNames;
			}
			set
			{
				_ParNames = value;
			}
		}
		/// <summary>
		/// 参数值
		/// </summary>
		public StringList Pars
		{
			get
			{
				return _Pars;
			}
			set
			{
				_Pars = value;
			}
		}
		#region 公共方法
		public override void Clear()
		{
			base.Clear ();
			_TxId=null;
			_ParNames.Clear();
			_Pars.Clear();
		}
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode (node);
			WriteXMLValue(node,"TxId",_TxId);
			WriteXMLValue(node,"ParNames",_ParNames);
			WriteXMLValue(node,"Pars",_Pars);
		}
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode (node);
			ReadXMLValue(node,"TxId",ref _TxId);
			// Unlike LoadFromStream, the lists are passed by ref here, so the read may put a
			// different StringList instance into the field.
			ReadXMLValue(node,"ParNames",ref _ParNames);
			ReadXMLValue(node,"Pars",ref _Pars);
		}
		/// <summary>
		/// 赋值
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom (sou);
			GoujianPara s=sou as GoujianPara;
			if(s!=null)
			{
				_TxId=s._TxId;
				_ParNames.Assign(s._ParNames);
				_Pars.Assign(s._Pars);
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_TxId);
			BinSerial.WriteToStream(stream,_ParNames);
			BinSerial.WriteToStream(stream,_Pars);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _TxId);
			BinSerial.ReadFromStream(stream,_ParNames);
			BinSerial.ReadFromStream(stream,_Pars);
		}
		#endregion
	}
}
