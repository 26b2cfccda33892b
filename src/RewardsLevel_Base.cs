using UnityEngine;

/// <summary>
/// The score of a reward level: the rounds of the cannon level (each Cannon_Main has its round
/// counters) and, for the level played, the final score of the cannon and the distance run in
/// the parkour level.
/// </summary>
[System.Serializable]
public class RewardsLevel_Base {

    public static int finialScore; //rounds dodged in the cannon level
    public static int currentDistance; //distance run in the parkour level

    public int currentRound;
    public int targetRoundPerLevel = 10;
}
