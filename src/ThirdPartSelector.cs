using UnityEngine;

/// <summary>
/// Which third-party sign-in the build uses; p_Backup is the guest build.
/// </summary>
public class ThirdPartSelector {

    public enum ThirdPart
    {
        p_Backup,
        p_XiaoMi,
    }
}
