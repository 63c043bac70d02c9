/*
 * Wraps one inner Entity of any type and carries it through Clear, copy and binary save and load.
 * The XML methods pass on only the base fields, so the inner entity is not part of the XML form.
 */
using System;

using System.IO;
using System.Xml;

using SyteVik;
using SyteVik.Data;



namespace SyteVik.Graph
{
    public class DynEntity : Entity
    {
        protected Entity _InnerEntity = null;

        public DynEntity()
        {
            // Starts with a bare Entity; the setter or a load may later replace it with null.
            _InnerEntity = new Entity();
        }

        public Entity InnerEntity { get { return _InnerEntity; } set { _InnerEntity = value; } }

        public override void Clear()
        {
            // Resets the inner entity in place rather than dropping it.
            base.Clear();
            if (_InnerEntity != null)
                _InnerEntity.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            DynEntity dynEntity = sou as DynEntity;
            if (dynEntity != null)
            {
                // A null inner entity on the source stays null here; Clear skips a null inner
                // entity.
                if (dynEntity._InnerEntity == null) 
                    this._InnerEntity = null;
                else
                {
                    // Creates a new object of the source inner entity's runtime type, which needs
                    // a public parameterless constructor, then copies into it, so the two
                    // DynEntities never share one inner instance.
                    this._InnerEntity = (Entity)Activator.CreateInstance(dynEntity._InnerEntity.GetType());
                    this._InnerEntity.AssignFrom(dynEntity._InnerEntity);
                }
            }
            
        }

        #region - - - - - - - - - - 输出到流 - - - - - - - - - -
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // The Null variant lets a null inner entity round-trip through the stream.
            Primary.WriteToStreamExNull(stream, _InnerEntity);
        }
        #endregion


        #region - - - - - - - - - - 从流中读取 - - - - - - - - - -
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            DataPacket obj = null;
            Primary.ReadFromStreamExNull(stream, ref obj);
            // The cast throws InvalidCastException if the stream yields a packet that is not an
            // Entity; null passes through.
            _InnerEntity = (Entity)obj;
        }
        #endregion
    }


}
