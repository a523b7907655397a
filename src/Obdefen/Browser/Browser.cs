/*
 * Controls a browser view drawn on a mesh. Turning the browser on or off switches the mesh and the
 * sound together. Every frame, Update pushes the volume to the view while the browser is active,
 * sending the user's level or zero when sound is off.
 */
using UnityEngine;

namespace Obdefen.Browser
{
    public class Browser : MonoBehaviour
    {
        #region Scene Objects

        public CoherentUIView BrowserView;
        public UnityEngine.MeshRenderer BrowserMesh;

        #endregion

        #region Fields

        private bool _soundActive;
        private bool _browserIsActive;
        private double _userVolume = 0.4;

        #endregion

        #region Methods

        void Update()
        {
            UpdateVolume();
        }

        void UpdateVolume()
        {
            // Skips when the browser is inactive or the view is not yet created. Because this runs
            // every frame, volume changes take effect on the next frame.
            if (_browserIsActive && BrowserView.View != null)
            {
                var volume = _soundActive ? _userVolume : 0;
                this.BrowserView.View.SetMasterVolume(volume);
            }
        }

        public void SetBrowserSoundActive(bool enabled)
        {
            _soundActive = enabled;
        }

        public bool IsBrowserActive()
        {
            return _browserIsActive;
        }

        public void SetBrowserActive(bool enabled)
        {
            _browserIsActive = enabled;
            this.BrowserMesh.enabled = enabled;
            // Sound follows activation, so turning the browser on also turns its sound back on.
            this.SetBrowserSoundActive(enabled);
        }

        public void SetScreenLight(bool enabled)
        {
            ScreenLightController screenLightController = this.GetComponent<ScreenLightController>();
            if (screenLightController != null)
            {
                screenLightController.SetLight(enabled);
            }
        }

        public void SetUserVolume(double volume)
        {
            // Values below 0.001, negatives included, become 0. For example, 0.0005 is stored as
            // 0.
            if (volume < 0.001)
            {
                volume = 0;
            }

            _userVolume = volume;
        }

        public void SetCurrentWebsite(string url)
        {
            BrowserView.View.Load(url);
        }

        #endregion
    }
}
