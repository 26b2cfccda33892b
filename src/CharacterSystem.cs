using UnityEngine;

/// <summary>
/// The hero: which hero it is, its attributes and upgrade tables, and the states the enemies read
/// (in a bush, in a cage, reviving, in super mode, invisible).
/// </summary>
public class CharacterSystem : MonoBehaviour {

    public int HeroIndex;
    public BaseAttribute ChrBaseAttri;
    public UpgradableAttribute ChrUpgradableAttri;

    [HideInInspector]
    public CharacterStatus characterstatus;

    [HideInInspector]
    public bool _b_InBush;
    [HideInInspector]
    public bool _b_InCage;
    [HideInInspector]
    public bool _b_InRevive;
    [HideInInspector]
    public bool _b_InSuperMode;
    [HideInInspector]
    public bool _b_Invisiable;

    void Awake() {
        characterstatus = GetComponent<CharacterStatus>();
    }
}
