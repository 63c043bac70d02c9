/*
 * Filters drawing entities by the diagonal of their bounding range. Entities with an empty range,
 * or a diagonal longer than DropDis, always pass. Smaller ones are grouped by block, layer, type
 * and rounded diagonal, and each group passes only up to a count limit. Both thresholds come from
 * the registry through SysRegini when the object is built; they default to 2 and 100, and a
 * default is stored back when the value is absent. The group counts and a first-seen handle entry
 * share one dictionary that persists across calls.
 */
using SyteVik.Graph;
using System;
using System.Collections.Generic;

namespace SyteVik.Graph
{
    public class RecordEntHaveTran
    {
        private double DropDis;
        /// <summary>
        /// 允许最大重复值
        /// </summary>
        private int DropNum;
        private Dictionary<string, int> EntsDic;

        public RecordEntHaveTran()
        {
            EntsDic = new Dictionary<string, int>();
            DropDis = getRegVal("DropDis", 2);
            DropNum = (int)getRegVal("DropNum", 100);
        }
        /// <summary>
        /// A stored -1 is treated as absent, so the default is written and returned, which seeds
        /// the registry on first use.
        /// </summary>
        private double getRegVal(string id, double defaultV)
        {
            double val = SysRegini.ReadReal("SOFTWARE\\SyteVik\\SyteVik.Graph", id, -1);
            if (val == -1)
            {
                val = SysRegini.WriteReal("SOFTWARE\\SyteVik\\SyteVik.Graph", id, defaultV);
            }
            return val;
        }
        /// <summary>
        /// 是否获取实体信息
        /// </summary>
        /// <param name="pEnt"></param>
        /// <returns></returns>
        public bool NeedGetIn(Entity pEnt)
        {
            double withDis;
            ARect range = pEnt.Range;
            if (range.IsEmpty) return true;
            withDis = (range.TopRight() - range.BottomLeft()).Length;
            if (withDis > DropDis) return true;
            var name = pEnt.GetType().Name;
            var layer = pEnt.LayerName;
            var blockName = pEnt.BlockName;
            string msg = $"{blockName},{layer},{name},{System.Math.Round(withDis, 2)}";
            int v;
            // For an unseen key, v stays 0.
            EntsDic.TryGetValue(msg, out v);
            if (v <= 0)
            {
                EntsDic.Add(msg, v++);
                EntsDic.Add(msg + ",Handel:" + pEnt.Handle.ToString(),-1);
            }
            EntsDic[msg] = EntsDic[msg] + 1;
            // With DropNum 100, calls 1 through 101 for one key return true (v is 1 on the first
            // call, then the prior count), and call 102 returns false.
            if(v<=DropNum) return true;
            return false;
        }
        public void WriteInfoTofile(string FileName)
        {
            var flag = false;
            foreach(var kv in EntsDic)
            {
                if(kv.Value>DropNum || flag)
                {
                    if (kv.Value > DropNum) flag = true;
                    else flag = false;
                }
            }
        }

    }

}
