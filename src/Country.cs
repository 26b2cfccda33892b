/*
 * Serializable holder for one country enum value, with no logic.
 */
using UnityEngine;
using System;

[Serializable]
public class Country {
    public enum country
    {
        Malaysia,
        Indonesia,
        Philippines,
        Singapore,
        USA,
        Canada,
        none
    }
    /// <summary>
    /// When never assigned, this is Malaysia, the enum's zero value.
    /// </summary>
    public country EnglishCountryList;
}
