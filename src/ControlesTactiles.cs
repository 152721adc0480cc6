using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen touch area: pulsado stays true from pointer down until pointer up.
/// </summary>
public class ControlesTactiles : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool pulsado;

    public void OnPointerDown(PointerEventData eventData)
    {
        pulsado = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pulsado = false;
    }
}
