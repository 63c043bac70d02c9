/// <summary>
/// How a ManagedToNative converter treats a null proxy. 0, the default, refuses it with
/// ArgumentNullExceptionProxy; each proxy folder names the "write a null pointer" value its own way,
/// and all those names stand for 1.
/// </summary>
internal enum ManagedProxyToNativeOption
{
    ReturnNullIfNotExist = 1,
    AllowNull = 1,
    NilPointer = 1,
    PassNullNativeObject = 1,
    // 001's Module1.cs tests AllowNullObjectAndAssignNull and Module1.PipingAndSystems.cs ALLOW_NULL
    // for the same request: one value for both, so all of 001's converters write null where it is
    // asked for.
    AllowNullObjectAndAssignNull = 1,
    ALLOW_NULL = 1,
}

/// <summary>
/// What a ManagedToNative converter needs besides the proxy: the argument's name and the option.
/// </summary>
internal class ManagedProxyToNativeParameter
{
    internal string ArgName;
    internal ManagedProxyToNativeOption Option;

    public override string ToString()
    {
        return "The argument \"" + ArgName + "\" may not be null.";
    }
}
