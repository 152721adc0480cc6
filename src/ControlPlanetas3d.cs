/*
 * Turns a click or tap on a planet's collider into the matching Menu call, chosen by the object's
 * name, unless a menu panel is open.
 */
using UnityEngine;

public class ControlPlanetas3d : MonoBehaviour
{

    public Menu menu;


    void Awake()
    {
        // Needs an object named GameManager with a Menu in the scene; otherwise Find returns null
        // and this line throws.
        menu = GameObject.Find("GameManager").GetComponent<Menu>();
    }

    private void OnMouseDown()
    {

        // InputMenu recomputes this flag every frame, so clicks behind an open panel are ignored.
        if (!InputMenu.panelesMenuActivos)
        {
            // Names must match exactly; any other name does nothing.
            if (this.gameObject.name == "Tiamat")
            {
                menu.Activartiamat();
            }

            if (this.gameObject.name == "Nitaharu")
            {
                menu.Activarnitaharu();
            }

            if (this.gameObject.name == "Bunesh")
            {
                menu.Activarbunesh();
            }

            if (this.gameObject.name == "Domut")
            {
                menu.Activardomut();
            }

            if (this.gameObject.name == "Drakar")
            {
                menu.Activardrakar();
            }

            if (this.gameObject.name == "Nunumt")
            {
                menu.Activarnunumt();
            }

            if (this.gameObject.name == "Dark")
            {
                menu.Activardark();
            }
        }
    }
}
