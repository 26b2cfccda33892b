// Stand-in for the Qihoo 360 sign-in SDK's bridge: there is no SDK here, so a login answers at
// once with the account set in the public fields, and hands it to ServeLogin as the SDK's callback
// would: a guest links the account to its record, anyone else signs in with it.
using UnityEngine;

public class Unity360_Bridge : MonoBehaviour
{
    public string accountId = "10001";
    public string userName = "player360";

    public void Player_360_Login() { SignIn("36_" + accountId, userName); }

    internal static void SignIn(string uid, string name)
    {
        Data_Singleton.username = name;
        var serve = (ServeLogin)FindObjectOfType(typeof(ServeLogin));
        if (!serve) return;
        if (Data_Singleton.uid.StartsWith("to_"))
            serve.ConnectGameServe_UpdateUserInfo(SystemInfo.deviceUniqueIdentifier, uid, name);
        else
            serve.ConnectGameServe(SystemInfo.deviceUniqueIdentifier, uid, name);
    }
}
