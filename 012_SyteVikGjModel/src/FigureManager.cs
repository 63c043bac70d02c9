/*
 * Reads a list of graphic elements from a stream. GrpElementManager extends an empty FigureManager
 * packet. After the base data it reads a count and then that many packets, and keeps each one in
 * dataList.
 */
#region
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

#endregion

namespace SyteVik.GjModel
{
    public class FigureManager : DataPacket
    {
        public FigureManager()
        {
        }
    }

    public class GrpElementManager : FigureManager
    {
        private System.Collections.Generic.List<GrpElement> _dataList;

        public System.Collections.Generic.List<GrpElement> dataList
        {
            get { return _dataList; }
            set { _dataList = value; }
        }
       public GrpElementManager()
       {
           _dataList = new System.Collections.Generic.List<GrpElement>();
       }
        private void ClearFigure()
        {
            dataList.Clear();
        }

        private void AddElement(GrpElement grp)
        {
            dataList.Add(grp);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // The list is emptied first, so loading replaces its contents rather than adding to
            // them.
            ClearFigure();
            int pos = 0;
            BinSerial.ReadFromStream(stream, ref pos);
            for (int i = 0; i < pos; i++)
            {
                DataPacket dtr = null;
                Primary.ReadFromStreamEx(stream, ref dtr);
                // A packet that is not a GrpElement becomes null through the as-cast and is still
                // added, so the list can hold null entries.
                GrpElement grp = dtr as GrpElement;
                AddElement(grp);
            }
        }
    }

}
