/*
 * Wraps a single FBBJMNode, created in the constructor, as a group element; each override runs the
 * base version first and then forwards the same operation to that node.
 */
using SyteVik.Graph;
using System.Xml;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class JcNodeJointMeshElement : GrpElement
    {
        FBBJMNode _JM;
        /// <summary>
        /// The node is created here because every other method calls it without a null check.
        /// </summary>
        public JcNodeJointMeshElement()
        {
            _JM = new FBBJMNode();
        }

        /// <summary>
        /// The setter keeps the given node itself, so two elements given the same node share it and
        /// a Clear on one empties both.
        /// </summary>
        public FBBJMNode Mesh
        {
            get { return _JM; }
            set { _JM = value; }
        }

        public override void Clear()
        {
            base.Clear();

            _JM.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "JM", _JM);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "JM", _JM);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            JcNodeJointMeshElement sources = sou as JcNodeJointMeshElement;
            if (sources != null)
            {
                // Copies into this element's own node instead of taking the source's reference.
                _JM.AssignFrom(sources._JM);
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _JM);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, _JM);
        }
    }
}
