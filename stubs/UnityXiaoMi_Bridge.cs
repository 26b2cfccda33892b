// Stand-in for the Xiaomi sign-in SDK's bridge: there is no SDK here, so a login answers at once
// with the account set in the public fields, and hands it to ServeLogin as the SDK's callback
// would (see Unity360_Bridge).
using UnityEngine;

public class UnityXiaoMi_Bridge : MonoBehaviour
{
    public string accountId = "20001";
    public string userName = "playerMi";

    public void Player_XiaoMi_Initial() { Debug.Log("[XiaoMi] initialised with app " + Data_Singleton.AppId); }

    public void Player_XiaoMi_Login() { Unity360_Bridge.SignIn("xm_" + accountId, userName); }
}
