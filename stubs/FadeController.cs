// Stand-in for the FadeController store asset: a screen fader that lives across scene loads and
// moves its alpha from covered (1) to clear (0) or back over the given seconds.
using System;
using UnityEngine;

public class FadeController : MonoBehaviour
{
    static FadeController instance;

    float from, to, seconds, elapsed;
    Action onFinish;

    public Color color = Color.black;
    public int sortingOrder;
    public bool IsFinish { get; private set; } = true;

    public static FadeController Instance
    {
        get
        {
            if (!instance)
            {
                GameObject fader = new GameObject("FadeController", typeof(CanvasGroup));
                fader.GetComponent<CanvasGroup>().alpha = 0;
                Engine.KeepAcrossLoads(fader);
                instance = fader.AddComponent<FadeController>();
            }
            return instance;
        }
    }

    public void SetSortingOrder(int order) => sortingOrder = order;

    public void FadeIn(float time) => Fade(1, 0, time, color, null);
    public void FadeIn(float time, Color fadeColor) => Fade(1, 0, time, fadeColor, null);
    public void FadeOut(float time) => Fade(0, 1, time, color, null);
    public void FadeOut(float time, Color fadeColor, Action action) => Fade(0, 1, time, fadeColor, action);

    void Fade(float fromAlpha, float toAlpha, float time, Color fadeColor, Action action)
    {
        from = fromAlpha;
        to = toAlpha;
        seconds = time;
        elapsed = 0;
        color = fadeColor;
        onFinish = action;
        IsFinish = false;
        GetComponent<CanvasGroup>().alpha = from;
    }

    void Update()
    {
        if (IsFinish) return;
        elapsed += Time.deltaTime;
        GetComponent<CanvasGroup>().alpha = from + (to - from) * Mathf.Clamp(elapsed / seconds, 0, 1);
        if (elapsed < seconds) return;
        IsFinish = true;
        Action action = onFinish;
        onFinish = null;
        action?.Invoke();
    }
}
