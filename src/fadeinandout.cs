using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fadeinandout : MonoBehaviour
{
    [SerializeField]
    private CanvasGroup canvasGroup;

    public float fadeDuration = 1f;

    public GameObject overlay;

    [SerializeField]
    private float delaybeforeobjectbecomesdeactivated;

    // Start is called before the first frame update
    void Start()
    {
        // Start replaces any serialized canvasGroup with this object's own CanvasGroup, so one
        // must sit on the same object.
        canvasGroup = GetComponent<CanvasGroup>();
    }

    /// <summary>
    /// Activation comes first because a coroutine cannot be started on an inactive object.
    /// </summary>
    public void FadeIn()
    {
        gameObject.SetActive(true);
        // Fading from the current alpha lets a fade-in that interrupts a fade-out carry on
        // smoothly; the earlier fades are stopped first so that only this one writes the alpha.
        StopAllCoroutines();
        StartCoroutine(FadeinCanvasGroup(canvasGroup.alpha, 1f, fadeDuration));
    }

    public void FadeOut()
    {
        StopAllCoroutines();
        StartCoroutine(FadeoutCanvasGroup(canvasGroup.alpha, 0f, fadeDuration));
    }

    private IEnumerator FadeinCanvasGroup(float startAlpha, float targetAlpha, float duration)
    {
        float startTime = Time.time;
        float elapsedTime = 0f;

        // The last frame can pass elapsedTime beyond duration; Mathf.Lerp clamps t to 1, so alpha
        // ends exactly on the target.
        while (elapsedTime < duration)
        {
            elapsedTime = Time.time - startTime;
            canvasGroup.alpha = Mathf.Lerp(startAlpha, targetAlpha, elapsedTime / duration);
            yield return null;
        }

        
    }

    private IEnumerator FadeoutCanvasGroup(float startAlpha, float targetAlpha, float duration)
    {
        float startTime = Time.time;
        float elapsedTime = 0f;

        while (elapsedTime < duration)
        {
            elapsedTime = Time.time - startTime;
            canvasGroup.alpha = Mathf.Lerp(startAlpha, targetAlpha, elapsedTime / duration);
            yield return null;
        }

        // The object stays active for this extra delay after reaching zero alpha before it is
        // switched off.
        yield return new WaitForSeconds(delaybeforeobjectbecomesdeactivated);

        gameObject.SetActive(false);
    }
}
