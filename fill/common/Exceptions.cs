using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
    /// <summary>
    /// Where a proxy exception was raised: source file, line and function.
    /// </summary>
    class FunctionIdProxy
    {
        internal FunctionIdProxy(string file, int line, string function)
        {
            File = file;
            Line = line;
            Function = function;
        }

        internal readonly string File;
        internal readonly int Line;
        internal readonly string Function;
    }

    /// <summary>
    /// A null argument refused by a proxy; ParamName is the argument's name.
    /// </summary>
    class ArgumentNullExceptionProxy : ArgumentNullException
    {
        internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName) : base(argName)
        {
            FunctionId = functionId;
        }

        internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message) : base(argName, message)
        {
            FunctionId = functionId;
        }

        internal readonly FunctionIdProxy FunctionId;
    }

    /// <summary>
    /// An argument value refused by a proxy.
    /// </summary>
    class ArgumentExceptionProxy : ArgumentException
    {
        internal ArgumentExceptionProxy(FunctionIdProxy functionId, string message, string paramName) : base(message, paramName)
        {
            FunctionId = functionId;
        }

        internal readonly FunctionIdProxy FunctionId;
    }

    /// <summary>
    /// A fault of the proxy layer itself, such as a creator asked for what its class cannot be.
    /// </summary>
    class InternalExceptionProxy : Exception
    {
        internal InternalExceptionProxy(FunctionIdProxy functionId, string message) : base(message)
        {
            FunctionId = functionId;
        }

        internal readonly FunctionIdProxy FunctionId;
    }
}
