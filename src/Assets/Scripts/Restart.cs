/*
 * The public Done method loads the scene named scne2 1 when called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Restart : MonoBehaviour
{
    public void Done()
    {
        SceneManager.LoadScene("scne2 1");
    }
}
