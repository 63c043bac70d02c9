/*
 * COM-visible contract for loading a drawing file as bytes and reading its load status.
 */
using System.Runtime.InteropServices;

namespace NETDWG
{
    [GuidAttribute("7F0238C1-A884-4929-95B5-5732E8AA99EF")]
    [ComVisible(true)]
    public interface NETDWGLoadInf
    {
        //读取文件
       byte[] LoadFile(string filePath);
        //获取DWG打开后状态信息
        int GetDWGStatus();
    }
}
