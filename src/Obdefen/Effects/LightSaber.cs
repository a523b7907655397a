/*
 * A key toggles a networked blade: the first press draws it, the next sheathes it, and each change
 * is sent by RPC to all clients, which show or hide the blade and play a sound. A separate RPC
 * recolours the shaft and tip green or red.
 */
using UnityEngine;

namespace Obdefen.Effects
{
    public class LightSaber : Effect
    {
        public KeyCode EffectKey = KeyCode.L;
        public AudioClip drawSound,sheathSound;
        public GameObject sword;
        public Material greenSaberMat,redSaberMat;
        public MeshRenderer shaft,tip;
        /// <summary>
        /// Set only in ToggleSaber, so the key acts as draw or sheathe depending on the last
        /// applied RPC.
        /// </summary>
        private bool _swordIsDrawn;
        public override bool StartInput
        {
            get { return Input.GetKeyDown(EffectKey) && !_swordIsDrawn; }
        }

        public override bool EndInput
        {
            get { return Input.GetKeyDown(EffectKey) && _swordIsDrawn; }
        }


        public override void StartEffect()
        {
            photonView.RPC("ToggleSaber", PhotonTargets.All, true);
        }

        public override void EndEffect()
        {
            photonView.RPC("ToggleSaber", PhotonTargets.All, false);
        }

        [RPC]
        private void ToggleSaber(bool enabled)
        {
            // Muted players keep their current state; the draw flag, blade and sound all stay
            // unchanged.
            if (PlayerIsMuted()) return;
            _swordIsDrawn = enabled;
            sword.SetActive(_swordIsDrawn);
            if (_swordIsDrawn)
            {
                playSound(drawSound,.05f);
            }
            else
            {
                playSound(sheathSound,.05f);
            }
        }

        public void SetJedi(bool isJedi)
        {
            photonView.RPC("SetJediRPC", PhotonTargets.All, isJedi);
        }

        [RPC]
        public void SetJediRPC(bool isJedi)
        {
            Material newMat = isJedi ? greenSaberMat : redSaberMat;
            shaft.material = newMat;
            tip.material = newMat;
        }
    }
}
