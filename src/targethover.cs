/*
 * Highlights a four-ring target while the mouse is over this object's collider. Each ring's colour
 * fades toward its hover colour or its original colour over fadeDuration, and all four fades run
 * side by side. The icon colour switches at once, and a separate fadeinandout component fades a
 * panel in or out. Enter and exit each cancel this component's running fades first, so a quick
 * exit during a fade reverses from the current colours.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class targethover : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer outerspriteRenderer;
    [SerializeField]
    private SpriteRenderer middlespriteRenderer;
    [SerializeField]
    private SpriteRenderer innerspriteRenderer;
    [SerializeField]
    private SpriteRenderer centerspriteRenderer;

    [SerializeField]
    private SpriteRenderer icon;

    [SerializeField]
    private Color outeroriginalColor;
    [SerializeField]
    private Color outerhoverColor;

    [SerializeField]
    private Color middleoriginalColor;
    [SerializeField]
    private Color middlehoverColor;

    [SerializeField]
    private Color inneroriginalColor;
    [SerializeField]
    private Color innerhoverColor;

    [SerializeField]
    private Color centeroriginalColor;
    [SerializeField]
    private Color centerhoverColor;

    [SerializeField]
    private Color iconColor;
    [SerializeField]
    private Color iconhoverColor;

    [SerializeField]
    private GameObject speechbubble;
    [SerializeField]
    private fadeinandout fadeinandOut;

    public float fadeDuration = 0.5f;

    private void OnMouseEnter()
    {
        // This stops only this component's coroutines. Without it, the enter fades and the exit
        // fades would both write each ring's colour every frame.
        StopAllCoroutines();
        StartCoroutine(outerFadeColor(outerhoverColor));
        StartCoroutine(middleFadeColor(middlehoverColor));
        StartCoroutine(innerFadeColor(innerhoverColor));
        StartCoroutine(centerFadeColor(centerhoverColor));
        fadeinandOut.FadeIn();

        Debug.Log("hover");

        // The icon colour is set at once rather than faded, so it changes before the rings finish
        // fading.
        icon.color = iconhoverColor;
    }

    private void OnMouseExit()
    {
        StopAllCoroutines();



        StartCoroutine(outerFadeColor(outeroriginalColor));
        StartCoroutine(middleFadeColor(middleoriginalColor));
        StartCoroutine(innerFadeColor(inneroriginalColor));
        StartCoroutine(centerFadeColor(centeroriginalColor));
        fadeinandOut.FadeOut();

        icon.color = iconColor;
    }

    /// <summary>
    /// The fade starts from the colour the ring has when the fade begins, so an interrupted fade
    /// carries on from where it stopped. Example: with fadeDuration 0.5 and 0.2 s frames, t is 0.4,
    /// then 0.8, then 1.2, which Color.Lerp clamps to 1.
    /// </summary>
    private IEnumerator outerFadeColor(Color targetColor)
    {
        float timer = 0f;
        Color startColor = outerspriteRenderer.color;

        while(timer < fadeDuration)
        {
            timer += Time.deltaTime;
            float t = timer / fadeDuration;
            this.outerspriteRenderer.color = Color.Lerp(startColor, targetColor, t);
            yield return null;
        }
        // This sets the exact target colour after the loop. If fadeDuration is 0 or less, the loop
        // never runs and the colour is applied at once.
        this.outerspriteRenderer.color = targetColor;
    }

    /// <summary>
    /// This is the same fade as outerFadeColor, applied to the middle ring.
    /// </summary>
    private IEnumerator middleFadeColor(Color targetColor)
    {
        float timer = 0f;
        Color startColor = middlespriteRenderer.color;

        while (timer < fadeDuration)
        {
            timer += Time.deltaTime;
            float t = timer / fadeDuration;
            this.middlespriteRenderer.color = Color.Lerp(startColor, targetColor, t);
            yield return null;
        }
        this.middlespriteRenderer.color = targetColor;
    }

    private IEnumerator innerFadeColor(Color targetColor)
    {
        float timer = 0f;
        Color startColor = innerspriteRenderer.color;

        while (timer < fadeDuration)
        {
            timer += Time.deltaTime;
            float t = timer / fadeDuration;
            this.innerspriteRenderer.color = Color.Lerp(startColor, targetColor, t);
            yield return null;
        }
        this.innerspriteRenderer.color = targetColor;
    }

    private IEnumerator centerFadeColor(Color targetColor)
    {
        float timer = 0f;
        Color startColor = centerspriteRenderer.color;

        while (timer < fadeDuration)
        {
            timer += Time.deltaTime;
            float t = timer / fadeDuration;
            this.centerspriteRenderer.color = Color.Lerp(startColor, targetColor, t);
            yield return null;
        }
        this.centerspriteRenderer.color = targetColor;
    }
}
