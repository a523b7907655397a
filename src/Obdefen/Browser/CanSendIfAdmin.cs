/*
 * At startup, lets the linked sender send to the screen when the stored player type is Admin.
 * Otherwise it leaves the sender unchanged.
 */
using UnityEngine;

namespace Obdefen.Browser
{
    public class CanSendIfAdmin : MonoBehaviour
    {
        #region Scene Objects

        public Sender sender;

        #endregion

        #region Methods

        void Start ()
        {
            if (PlayerPrefsWrapper.GetPlayerType () == PlayerType.Admin)
            {
                sender.CanSendToScreen = true;
            }
        }

        #endregion
    }
}
