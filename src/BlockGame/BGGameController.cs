using UnityEngine;

namespace BlockGame
{
    /// <summary>
    /// Sends a finished game to every client, where the loss is tallied and the result shown.
    /// </summary>
    public class BGGameController : Photon.MonoBehaviour
    {
        public BGTallyKeeper tallyKeeper;

        public void SendPlayerLost(int playerId)
        {
            photonView.RPC("PlayerLost", PhotonTargets.All, playerId);
        }

        [RPC]
        private void PlayerLost(int playerId)
        {
            tallyKeeper.PlayerLostGame(playerId);
            BGUI.ShowResult(playerId == 1 ? 2 : 1, tallyKeeper.GetPlayerOneTally(), tallyKeeper.GetPlayerTwoTally());
        }
    }
}
