using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scene that follows the active one in the build list.
/// </summary>
public class SiguienteNivel : MonoBehaviour
{
    public void ActivarCarga()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
