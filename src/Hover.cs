/*
 * Shows a panel, its backdrop and a description while the pointer is over this UI element, hides
 * all three when it leaves, and plays the hover sound on each entry.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Hover : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject HoverPanel;
    public GameObject Description;

    public GameObject Backdrop;

    public AudioSource hoversfx;

    public void OnPointerEnter(PointerEventData eventData)
    {
        HoverPanel.SetActive(true);
        Backdrop.SetActive(true);
        Description.SetActive(true);

        hoversfx.Play();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        HoverPanel.SetActive(false);
        Description.SetActive(false);
        Backdrop.SetActive(false);

    }
}
