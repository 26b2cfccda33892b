using UnityEngine;

/// <summary>
/// Scene list of the daily sign-up rewards, one a day of the week.
/// </summary>
public class List_SignUp : MonoBehaviour {

    public SignUpDay[] everyDaySignUp;
}
