/*
 * Slides a sprite sideways in 1.8-unit steps and shows it large only at its starting step.
 * myVector holds the position written to the sprite, and index counts the net steps from the
 * start, so shiftleft and shiftright keep the two in step.
 */
using UnityEngine;

public class Meowtunesshift : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer sprite;

    int index;

    public Vector3 bigScale;
    public Vector3 smallScale;

    [SerializeField]
    private Vector3 myVector = new Vector3(0, -4, 0);
    // Start is called before the first frame update
    void Start()
    {
        sprite.transform.position = myVector;

        // Only x and y are set here, so z keeps whatever value the Inspector gave it.
        bigScale.x = 0.1f;
        bigScale.y = 0.1f;

        sprite.transform.localScale = bigScale;

        smallScale.x = 0.07f;
        smallScale.y = 0.07f;

        index = 0;

        
    }

    public void shiftleft()
    {
        index--;
        myVector.x = myVector.x - 1.8f;
        sprite.transform.position = myVector;

        Debug.Log(myVector);
        Debug.Log(index);

        // Example: from the start, shiftright then shiftleft gives index 1 then 0, x 1.8 then 0,
        // and a small then big scale.
        if(index == 0)
        {
            sprite.transform.localScale = bigScale;
        }
        else
        {
            sprite.transform.localScale = smallScale;
        }
    }

    public void shiftright()
    {
        index++;
        myVector.x = myVector.x + 1.8f;
        sprite.transform.position = myVector;

        Debug.Log(myVector);
        Debug.Log(index);

        if (index == 0)
        {
            sprite.transform.localScale = bigScale;
        }
        else
        {
            sprite.transform.localScale = smallScale;
        }
    }
}
