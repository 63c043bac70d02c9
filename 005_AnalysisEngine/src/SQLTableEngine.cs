/*
 * Builds a SQL Server CREATE TABLE script as one string, naming the table DataTableName and
 * writing one column line per descriptor in list order before a closing GO. Each DataType picks a
 * column type, PrimeKey adds an inline PRIMARY KEY, and unrecognized types fall back to varchar.
 */
using System;

namespace AnalysisEngine
{
	/// <summary>
	/// 通过聚类、参数列表构建SQL Table资源
	/// 使用比较普通的string对象，类似于输出文件流，另一种方式是使用StringBuilder
	/// </summary>
	internal class SQLTableEngine
	{		
		/// <summary>
		/// Descriptors whose order becomes the column order of the script.
		/// </summary>
		ModelSvr.DBInfoList _DBInfoListP;
		ModelSvr.ProjectInfo _ProjectInfoP;

		public ModelSvr.DBInfoList DBInfoListP
		{
			get{ return _DBInfoListP; }
			set{ _DBInfoListP = value; }
		}
		
		public ModelSvr.ProjectInfo ProjectInfoP
		{
			get{ return _ProjectInfoP; }
			set{ _ProjectInfoP = value; }
		}
		
		public SQLTableEngine(ModelSvr.DBInfoList dbinfolist,ModelSvr.ProjectInfo projectinfo)
		{
			_DBInfoListP = dbinfolist;
			_ProjectInfoP = projectinfo;
		}
		
		private SQLTableEngine(){}
		
		/// <summary>
		/// 组织构造Table资源
		/// </summary>
		/// <returns></returns>
		public  string  GetSqlTableReSource()
		{
			// Returns a message string instead of a script when either input is null; ProjectInfo
			// is checked first.
			if (_ProjectInfoP == null)
				return "ProjectInfo为空，请检查";
			
			if (_DBInfoListP == null)
				return "DBInfoList为空，请检查";
			
			string resource = string.Empty;
			resource += "CREATE TABLE [" + _ProjectInfoP.DataTableName + "] (\n";
			foreach(ModelSvr.DBInfo dbinfo in _DBInfoListP)
			{
				// int, short and byte become int; double and float become float; long becomes
				// bigint; bool becomes bit; byte[] becomes image; DateTime keeps its name.
				switch(dbinfo.DataType)
				{
					case "int":
						if(dbinfo.PrimeKey)
						{
							resource += "\t[" + dbinfo.Param + "] [int] PRIMARY KEY,\n";
						}
						else
						{
							resource += "\t[" + dbinfo.Param + "] [int] ,\n";
						}
						break;
					case "double":
						if (dbinfo.PrimeKey)
						{
							resource += "\t[" + dbinfo.Param + "] [float] PRIMARY KEY,\n";
						}
						else
						{
							resource += "\t[" + dbinfo.Param + "] [float] ,\n";
						}
						break;
					case "float":
						if (dbinfo.PrimeKey)
						{
							resource += "\t[" + dbinfo.Param + "] [float] PRIMARY KEY,\n";
						}
						else
						{
							resource += "\t[" + dbinfo.Param + "] [float] ,\n";
						}
						break;
					case "DateTime":
						if (dbinfo.PrimeKey)
						{
							resource += "\t[" + dbinfo.Param + "] [DateTime] PRIMARY KEY,\n";
						}
						else
						{
							resource += "\t[" + dbinfo.Param + "] [DateTime] ,\n";
						}
						break;
					case "bool":
						if (dbinfo.PrimeKey)
						{
							resource += "\t[" + dbinfo.Param + "] [bit] PRIMARY KEY,\n";
						}
						else
						{
							resource += "\t[" + dbinfo.Param + "] [bit] ,\n";
						}
						break;
					case "long":
						if (dbinfo.PrimeKey)
						{
							resource += "\t[" + dbinfo.Param + "] [bigint] PRIMARY KEY,\n";
						}
						else
						{
							resource += "\t[" + dbinfo.Param + "] [bigint] ,\n";
						}
						break;
					case "short":
						if (dbinfo.PrimeKey)
						{
							resource += "\t[" + dbinfo.Param + "] [int] PRIMARY KEY,\n";
						}
						else
						{
							resource += "\t[" + dbinfo.Param + "] [int] ,\n";
						}
						break;
					case "byte":
						if (dbinfo.PrimeKey)
						{
							resource += "\t[" + dbinfo.Param + "] [int] PRIMARY KEY,\n";
						}
						else
						{
							resource += "\t[" + dbinfo.Param + "] [int] ,\n";
						}
						break;
					case "byte[]":
						if (dbinfo.PrimeKey)
						{
							resource += "\t[" + dbinfo.Param + "] [image] PRIMARY KEY,\n";
						}
						else
						{
							resource += "\t[" + dbinfo.Param + "] [image] ,\n";
						}
						break;
					case "string":
						if (dbinfo.PrimeKey)
						{
							// Width 0 means no width was given and yields varchar (50); e.g. Width
							// 20 gives [varchar] (20).
							if(dbinfo.Width == 0)
							resource += "\t[" + dbinfo.Param + "] [varchar] (50) PRIMARY KEY,\n";
							else
							resource += "\t[" + dbinfo.Param + "] [varchar] (" + dbinfo.Width + ") PRIMARY KEY,\n";
						}
						else
						{
							if(dbinfo.Width == 0)
							resource += "\t[" + dbinfo.Param + "] [varchar] (50),\n";
							else
							resource += "\t[" + dbinfo.Param + "] [varchar] (" + dbinfo.Width + "),\n";
						}
						break;
					// Unrecognized types always become non-key varchar columns, even when PrimeKey
					// is set, using the same width rule.
					default:
						if(dbinfo.Width == 0)
						resource += "\t[" + dbinfo.Param + "] [varchar] (50),\n";
						else
						resource += "\t[" + dbinfo.Param + "] [varchar] (" + dbinfo.Width + "),\n";
						break;
				}
			}
			// GO ends the batch for SQL Server tools that split scripts on it.
			resource += ")\nGO\n";
			
			return resource;
		}	
	}
}
