/*
 * Keeps a countdown score per player id, each starting at InitScore. StartScoring must run before
 * Subtract, and Awake must run before either. While running, each Subtract removes one point. The
 * first player to reach zero stops scoring and is reported to the game controller.
 */
using UnityEngine;
using System.Collections.Generic;

namespace BlockGame
{
    public class BGScoreKeeper : MonoBehaviour
    {
        public const int InitScore = 5;


        public BGGameController gameController;


        Dictionary<int, int> _scores; 


        public bool IsRunning{ get; set;}

        void Awake ()
		{
            IsRunning = false;
            _scores = new Dictionary<int, int>();
		}

        public void Subtract(int playerId)
        {
            if(IsRunning)
            {
                Debug.Log("played id to subtract from = " + playerId);
                // The player id must have been set by StartScoring, because the dictionary indexer
                // throws for an unknown key. For example, five calls take a score from 5 to 0.
                _scores[playerId]--;
                if(_scores[playerId] == 0)
                {
                    // Scoring stops before the loss is reported, so later Subtract calls for
                    // either player are ignored and only one loss is sent per round.
                    IsRunning = false;
                    gameController.SendPlayerLost(playerId);
                }
            }
        }

        public void StartScoring(int playerA, int playerB)
        {
            _scores[playerA] = InitScore;
            _scores[playerB] = InitScore;
            IsRunning = true;
        }

        public int GetScore(int playerId)
        {
            if( _scores.ContainsKey( playerId) )
            {
                return _scores[playerId];
            }
            return 0;
        }
    }
}
