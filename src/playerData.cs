/*
 * Serializable per-player record of name, icon, online flag and progress counters, with no methods
 * or validation.
 */
using UnityEngine;
using System;

[Serializable]
public class playerData {
    public string player_Name;
    public Texture2D player_Icon;
    public bool player_OnLine;
    public int player_RoundsInCannon;        //炮弹超人模式最大通过关卡数量
    public int player_DistanceInParkour;     //跑酷模式最大通过距离
    public int player_StarNum;               //星星数量
}
