using UnityEngine;

/// <summary>
/// The day/night clock: keeps the hour of the day and moves it on each frame while enabled.
/// </summary>
public class DayNight : MonoBehaviour
{
    public float StartHour = 6f;
    public float HoursPerSecond = 0.1f;
    public float TimeOfDay;

    public void ResetTimeofDay()
    {
        TimeOfDay = StartHour;
    }

    void Update()
    {
        TimeOfDay = (TimeOfDay + HoursPerSecond * Time.deltaTime) % 24f;
    }
}
