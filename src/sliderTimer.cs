using UnityEngine;
using UnityEngine.UI;

//Slider out of a process, which could start over
public class sliderTimer : MonoBehaviour
{
    [SerializeField] private Slider slider;
    private float timerStartTime;
    private bool repeating;

    public void showTimer(float startTime, float readyTime, bool repeat)
    {
        timerStartTime = startTime;
        repeating = repeat;
        // The slider spans the process duration and fills with elapsed time.
        slider.maxValue = readyTime - startTime;
        Update();
    }

    private void Update()
    {
        //Full slider starts over for the same length
        if (repeating && Time.time - timerStartTime >= slider.maxValue)
        {
            timerStartTime += slider.maxValue;
        }
        slider.value = Time.time - timerStartTime;
    }
}
