/// <summary>
/// Declares result and store-kind codes plus two callbacks that each pass a status with two
/// strings.
/// </summary>
public enum InAppResult
{
    SUCCESS = 0,
    FAIL = 1,
    CANCLE = 2
}

public enum InAppKind
{
    Google = 1,
    IOS = 2
}

public delegate void InappResultFuncion(InAppResult _result, string _msg, string _sig);
public delegate void InAppConsumeDel(bool bSucess, string originalJson, string signature);
