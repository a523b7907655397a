/*
 * Same toggle as the saber but on another key: a press draws or sheathes the sword object through
 * an RPC sent to all clients, each of which updates its flag and plays the matching sound.
 */
using UnityEngine;

namespace Obdefen.Effects
{
    public class Sword : Effect
    {
        public KeyCode EffectKey = KeyCode.G;
        public AudioClip drawSound,sheathSound;
        public GameObject sword;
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
            photonView.RPC("ToggleSword", PhotonTargets.All, true);
        }

        public override void EndEffect()
        {
            photonView.RPC("ToggleSword", PhotonTargets.All, false);
        }

        [RPC]
        private void ToggleSword(bool enabled)
        {
            // Returning before the flag is set means a muted player's input leaves the sword state
            // untouched.
            if (PlayerIsMuted()) return;
            _swordIsDrawn = enabled;
            sword.SetActive(_swordIsDrawn);
            if (_swordIsDrawn)
            {
                playSound(drawSound);
            }
            else
            {
                playSound(sheathSound);
            }
        }
    }
}
