using UnityEngine;
using UnityEngine.UI;

//Managing construction process
public class BuildingTimeOut : popUp
{
    [SerializeField] private Text textOut;//Time left digits out
    [SerializeField] private Slider slider;//slider out
    private float timerStartTime, timerStopTime;//Timer limits
    private bool working;
    private Vector3 timerOutPosition;

    private void Start()
    {
        GameController.instance.timer = this;
        hide();
    }
    private void Update()
    {
        if (working)
        {
            updateTimer();
        }
    }

    //Called by some other scripts to show the time. It is used only for building construction at the moment.
    public void showTimer(float startTime, float readyTime, Vector3 constructionPosition)
    {
        timerStartTime = startTime;
        timerStopTime = readyTime;

        // The slider spans the construction duration and fills with elapsed time.
        slider.maxValue = readyTime - startTime;//Setting up slider for a construction
        slider.value = (Time.time - startTime);
        // With "##", a value under one second prints no digits.
        textOut.text = ((readyTime - Time.time).ToString("## 'second'"));
        working = true;
        show(Camera.main.WorldToScreenPoint(constructionPosition));
        timerOutPosition = constructionPosition;
    }

    //Standart update
    private void updateTimer()
    {
        transform.position = Camera.main.WorldToScreenPoint(timerOutPosition);
        slider.value = (Time.time - timerStartTime);
        // The panel hides itself once the stop time passes.
        if (Time.time > timerStopTime)//Stop when timer is out
        {
            working = false;
            hide();
        }
    }
}
