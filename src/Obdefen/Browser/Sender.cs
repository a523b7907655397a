/*
 * Holds one public flag saying whether sending to the screen is allowed.
 */
using UnityEngine;

namespace Obdefen.Browser
{
    public class Sender : MonoBehaviour
    {
        #region Fields

        public bool CanSendToScreen;

        #endregion
    }
}
