using UnityEngine;

/// <summary>
/// Scene list of the heroes. A hero's ChrBaseAttri.Index is its hero index, which need not be its
/// place in the list.
/// </summary>
public class List_Character : MonoBehaviour {

    public CharacterInfo[] Characters;

    /// <summary>
    /// The list place of the hero with this index; 0 when none has it.
    /// </summary>
    public int SwitchHeroIndexToListIndex(int heroIndex) {
        for (int i = 0; i < Characters.Length; i++) {
            if (Characters[i].ChrBaseAttri.Index == heroIndex) {
                return i;
            }
        }
        return 0;
    }
}
