/*
 * Defines the base point element of the model, which holds a node type and a height. These are
 * serialized to XML and to a binary stream after the ModelElement data. The Position property goes
 * through virtual GetPosition and SetPosition. That lets subclasses such as ElmAcc read the point
 * from a different inner entity.
 */
using System;

using System.Xml;
using System.IO;

using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    public class ElmCountDot : ModelElement
    {
        private int _NodeTyp = 0;       //节点类型（决定了节点的图标）
        // 0：喷淋节点
        // 1：就近节点
        // 2：喷淋和就近节点
        // 3：用户自设定节点
        private double _Hi = 0;         //高程

        public int NodeTyp
        {
            get { return _NodeTyp; }
            set { _NodeTyp = value; }
        }
        // 内置高程数据
        public double Hi
        {
            get { return _Hi; }
            set { _Hi = value; }
        }

        public override void Clear()
        {
            base.Clear();

            _NodeTyp = 0;
            _Hi = 0;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            // NodeTyp goes out through a ByteColor cast, but XMLDecode reads it back as an int.
            Primary.WriteXMLValue(node, "NodeTyp", (ByteColor)_NodeTyp);
            WriteXMLValue(node, "Hi", _Hi);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            ReadXMLValue(node, "NodeTyp", ref _NodeTyp);
            ReadXMLValue(node, "Hi", ref _Hi);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            ElmCountDot Temp = sou as ElmCountDot;
            if (Temp != null)
            {
                _NodeTyp = Temp._NodeTyp;
                _Hi = Temp._Hi;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            // LoadFromStream reads NodeTyp and then Hi with no version check, so this pair is
            // expected in every stream this class loads.
            BinSerial.WriteToStream(stream, _NodeTyp);
            BinSerial.WriteToStream(stream, _Hi);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _NodeTyp);
            BinSerial.ReadFromStream(stream, ref _Hi);
        }

        // 私有的属性或函数集合，你可以为第三方开发者提供子类重载的机制，方法请参考GetPosition，SetPosition两个函数的做法，
        // 一般我们把读取属性的函数写为 Get + 属性名，把设置属性的函数写为 Set + 属性名，并且属性读取函数写为虚函数，支持
        // 重载，这样就使得第三方开发者可以自动设定符合他自己需求的属性管理机制。
        protected virtual Point2D GetPosition()
        {
            // InnerEntity is expected to be a BlockReference. Unlike SetPosition there is no null
            // check here, so a null or other entity makes the property access throw.
            return (InnerEntity as BlockReference).Position;
        }

        protected virtual void SetPosition(Point2D Point)
        {
            // Fails with an explicit message when no inner entity is attached, before the cast
            // below is reached.
            if (InnerEntity == null)
                throw new System.Exception("ElmCountDot's InnerEntity is Null");

            (InnerEntity as BlockReference).Position = Point;
        }

        // 外部数据读取接口， 通过属性的方法，我们可以很方便地通过这些接口在代码中直接操作实体数据
        public Point2D Position
        {
            get { return GetPosition(); }
            set { SetPosition(value); }
        }

    }
}
