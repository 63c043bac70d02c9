using System.Collections.Generic;
using AzModel = SyteVik.AzModel;

namespace TranToRevit
{
    /// <summary>
    /// A floor: its name, its height (mm for the floors of a file, ft for the levels of a
    /// document), whether it is picked, and its sub-types (the models on it), each picked or not.
    /// A new floor and each sub-type added to it are picked.
    /// </summary>
    public class FloorData
    {
        private readonly List<object> _TypeObjs = new List<object>();
        private readonly List<bool> _TypeSelects = new List<bool>();

        public FloorData(string name, double height)
        {
            FloorName = name;
            FloorHeight = height;
            IsSelect = true;
        }

        public string FloorName { get; private set; }

        public double FloorHeight { get; set; }

        public bool IsSelect { get; set; }

        public int SubTypeCount
        {
            get { return _TypeObjs.Count; }
        }

        public bool IsSubTypeSelect(int index)
        {
            return _TypeSelects[index];
        }

        public void SetSubTypeSelect(int index, bool select)
        {
            _TypeSelects[index] = select;
        }

        public void AddTypeObj(object typeObj)
        {
            _TypeObjs.Add(typeObj);
            _TypeSelects.Add(true);
        }

        /// <summary>The sub-type's name as the selection form shows it.</summary>
        public virtual string GetSubTypeName(int index)
        {
            return _TypeObjs[index].ToString();
        }

        protected object GetTypeObj(int index)
        {
            return _TypeObjs[index];
        }
    }

    /// <summary>A floor of an installation model file: its sub-types are the file's models.</summary>
    public class AzFloorData : FloorData
    {
        public AzFloorData(string name, double height)
            : base(name, height)
        {
        }

        public AzModel.Model3D this[int index]
        {
            get { return (AzModel.Model3D)GetTypeObj(index); }
        }

        public override string GetSubTypeName(int index)
        {
            return this[index].Title + this[index].GetModelTypeCNName();
        }
    }

    /// <summary>Orders floors by height, lowest first, and floors of one height by name.</summary>
    public class FloorInfoCompara : IComparer<FloorData>
    {
        public int Compare(FloorData x, FloorData y)
        {
            int result = x.FloorHeight.CompareTo(y.FloorHeight);
            return result != 0 ? result : string.CompareOrdinal(x.FloorName, y.FloorName);
        }
    }
}
