/*
 * A list of CalcValue items that can be queried by code: GetValue searches through FindVar and
 * hands back both the stored number and its expression.
 */
using System;
using System.Collections.Generic;

namespace SyteVik.GjModel
{
	public class CalcValues : SyteVik.Data.NorDataList
	{
		public CalcValues() 
		{
			this.ItemType = typeof(CalcValue);
		} //end constructor

		public CalcValues(System.Collections.ICollection c) : base (c)
		{
			this.ItemType = typeof(CalcValue);
		} //end constructor
		
		// 根据代码查找计算值
		private CalcValue FindVar(string code)
		{
			CalcValue pValue = null;

			for (int I = 0; I < Count; I++)
			{
				CalcValue p = this[I] as CalcValue;
				
				// Case-insensitive ordinal match. The loop stops at the first hit, so with codes
				// "H1" and "h1" both present the earlier item wins.
				if (string.Equals(p.Code, code , StringComparison.OrdinalIgnoreCase))
				{
					pValue = p;
					
					break;
				} //end if
			} //end for

			return pValue;
		} //end FindVar	
		
	        // 获取指定代码的值和表达式, 返回true表示找到
	        public bool GetValue(string code, out double value, out string expr)
	        {
	        	bool result = false;
	        	
	        	// These are the results when no item matches: 0 and an empty string, with false
	        	// returned.
	        	value = 0;
	        	
	        	expr = "";
	        	
	        	CalcValue pVar = FindVar(code);
	        	
	        	if (pVar != null)
	        	{
	        		value =  pVar.Value;
	        		
	        		expr = pVar.Expr;
	        		
	        		result = true;
	        	} //end if
	
			return result;
	        } //end GetValue
	        
	} //end class

	//end CalcValues
	
} //end namespace
