/*
 * Deactivates its game object on waking unless the stored player type is Admin.
 */
using UnityEngine;

public class EnableIfAdmin : MonoBehaviour
{
    void Awake()
    {
        this.gameObject.SetActive(PlayerPrefsWrapper.GetPlayerType() == PlayerType.Admin);
    }
}
