/*
 * While AppManager.gameManagerSingleton reports the writing section, each frame the left mouse
 * button is held inside this board's rectangle spawns one copy of the shared craie prefab at the
 * pointer. Each copy is parented to the board and added to the shared craies list.
 */
using UnityEngine;

public class writeBoard : MonoBehaviour
{
    RectTransform writeRect;



    void Start()
    {
        writeRect = gameObject.GetComponent<RectTransform>();
        
    }

    void Update()
    {
        if(AppManager.gameManagerSingleton.isWritingSection == false)
        {
            return;
        }

        if (Input.GetMouseButton(0) == true)
        {
            Debug.Log("drawing");
            Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            if(RectTransformUtility.RectangleContainsScreenPoint(writeRect, mousePos) == false)
            {
                return;
            }
            Debug.Log("drawing");

            // Caps the pieces on the board at 200.
            if (AppManager.gameManagerSingleton.craies.Count < 200)
            {
                // A piece is added on every frame the button is held, so a stroke is a trail of
                // pieces. mousePos is in screen pixels and is used directly as the spawn position.
                GameObject go = Instantiate(AppManager.gameManagerSingleton.craie, mousePos, Quaternion.identity, writeRect);
                AppManager.gameManagerSingleton.craies.Add(go);
            }
        }
    }
}
