using UnityEngine;

/// <summary>
/// Conversions for the labels.
/// </summary>
public class ConvertCenter {

    /// <summary>
    /// Seconds as the "hh:mm:ss" of a countdown: 3725 gives "01:02:05". A countdown that has run
    /// out shows "00:00:00".
    /// </summary>
    public static string Convert_Second_To_String(int seconds) {
        if (seconds < 0) {
            seconds = 0;
        }
        return (seconds / 3600).ToString("00") + ":" + (seconds / 60 % 60).ToString("00") + ":" + (seconds % 60).ToString("00");
    }
}
