using UnityEngine;

/// <summary>
/// Inspector settings of the build: which store package it is, and each store's package name.
/// </summary>
[System.Serializable]
public class PackageConfig {
    public bool Package4googlePlay;
    public bool Package49apps;
    public bool Package4telkomsel;
    public bool Package4aptoide;
    public bool Package4mobomart;

    public string PackageName_Test;
    public string PackageName_GooglePlay;
    public string PackageName_9Apps;
    public string PackageName_Telkomsel;
    public string PackageName_Aptoide;
    public string PackageName_MoboMart;
}
