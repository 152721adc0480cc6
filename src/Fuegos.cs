using UnityEngine;

/// <summary>
/// The fireworks component on "GameManager"; Puntos keeps a reference to it.
/// </summary>
public class Fuegos : MonoBehaviour
{
}
