using UnityEngine;

namespace Obdefen.Effects
{
    /// <summary>
    /// An effect that the owner of an avatar turns on and off by input, shown on every client.
    /// </summary>
    public abstract class Effect : Photon.MonoBehaviour
    {
        public bool playerIsMuted;

        public abstract bool StartInput { get; }

        public abstract bool EndInput { get; }

        public abstract void StartEffect();

        public abstract void EndEffect();

        /// <summary>
        /// Only the owner reads input. The RPC runs at once on this client and flips the inputs, so
        /// EndInput is only read when StartInput is not.
        /// </summary>
        void Update()
        {
            if (!photonView.isMine) return;
            if (StartInput)
            {
                StartEffect();
            }
            else if (EndInput)
            {
                EndEffect();
            }
        }

        protected bool PlayerIsMuted()
        {
            return playerIsMuted;
        }

        /// <summary>
        /// Plays the clip at the avatar.
        /// </summary>
        protected void playSound(AudioClip clip, float volume = 1f)
        {
            GetComponent<AudioSource>().PlayOneShot(clip, volume);
        }
    }
}
