/*
 * Turns the assigned screen light on or off; with no light assigned, SetLight throws.
 */
using UnityEngine;

namespace Obdefen.Browser
{
    public class ScreenLightController : MonoBehaviour
    {
        #region Scene Objects

        public Light screenLight;

        #endregion

        #region Methods

        public void SetLight(bool enabled)
        {
            screenLight.enabled = enabled;
        }

        #endregion
    }
}
