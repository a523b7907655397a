/*
 * Counts rounds won by player one and player two. A loss reported for one player gives the point
 * to the other.
 */
using UnityEngine;

namespace BlockGame
{
    public class BGTallyKeeper : MonoBehaviour
    {
        int playerOneTally;
        int playerTwoTally;

        public void PlayerLostGame(int playerId)
        {
            // Any id other than 1 is treated as player two losing, so player one gets the point.
            if( playerId == 1 )
            {
                playerTwoTally ++;
            }
            else
            {
                playerOneTally ++;
            }
        }

        public void ResetTally()
        {
            playerOneTally = 0;
            playerTwoTally = 0;
        }

        public int GetPlayerOneTally()
        {
            return playerOneTally;
        }

        public int GetPlayerTwoTally()
        {
            return playerTwoTally;
        }

    }
}
