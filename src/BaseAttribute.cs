/*
 * Serializable data record pairing an index with per-language names and descriptions and two
 * textures; it holds no logic.
 */
using UnityEngine;

[System.Serializable]
public class BaseAttribute {

    public int Index;

    public string Name_CHN;
    public string Name_System;  //系统语言名称
    public string Name_ENG;
    public string Name_Thai;
    public string Name_Vitname;

    public Texture2D Icon;

    public Texture2D SkillIcon;

    public string Descrtiption;
    public string Descrtiption_ENG;
    public string Descrtiption_Thai;
    public string Descrtiption_Vitnam;
 }
