/*
 * Drives two mirrored per-player canvases through static methods. Start caches both canvases, and
 * every static method needs it to have run first, because the fields are null until then. Each
 * Show method first hides every child of each canvas's Panel, then turns on the wanted elements.
 * Most changes use the same Panel-relative path on both canvases. Win/lose text and tallies
 * differ, being swapped so that each canvas shows its own player's view.
 */
using UnityEngine;

namespace BlockGame
{
    public class BGUI : MonoBehaviour
    {



        static public GameObject PlayerOneCanvas;
        static public GameObject PlayerTwoCanvas;

        void Start()
        {
            PlayerOneCanvas = transform.Find("PlayerOneCanvas").gameObject;
            PlayerTwoCanvas = transform.Find("PlayerTwoCanvas").gameObject;
        }

        static public  void ShowLogo()
        {
            TurnOffAllUI();
            SetActive( "Panel/Logo", true );
        }

        static public  void ShowCountdownText( string text )
        {
            TurnOffAllUI();
            // The text is set before the element is shown. SetCountdownText can later change it
            // without hiding anything.
            SetText( "Panel/CountdownText", text );
            SetActive( "Panel/CountdownText", true );
        }

        static public void SetCountdownText( string text )
        {
            SetText( "Panel/CountdownText", text );
        }

        static public void ShowResult( int playerWon, int playerOneTally, int playerTwoTally )
        {
            TurnOffAllUI();
            // Any value other than 1 is treated as a player two win.
            if( playerWon == 1 )
            {
                PlayerOneCanvas.transform.Find( "Panel/WinText" ).gameObject.SetActive( true );
                PlayerTwoCanvas.transform.Find( "Panel/LoseText" ).gameObject.SetActive( true );
            }
            else
            {
                PlayerOneCanvas.transform.Find( "Panel/LoseText" ).gameObject.SetActive( true );
                PlayerTwoCanvas.transform.Find( "Panel/WinText" ).gameObject.SetActive( true );
            }

            // ShowTally runs after TurnOffAllUI, so it turns the Tally element back on after it
            // was just hidden.
            ShowTally( playerOneTally, playerTwoTally );
        }

        static public void ShowMatchOver(int playerOneTally, int playerTwoTally )
        {
            TurnOffAllUI();
            SetActive( "Panel/MatchOver", true );
            ShowTally( playerOneTally, playerTwoTally );
        }

        static public void ShowTally(int playerOneTally, int playerTwoTally )
        {
            // YourTally on each canvas holds that canvas's own player's count, so the two values
            // are swapped on player two's canvas.
            PlayerOneCanvas.transform.Find( "Panel/Tally/YourTally" ).GetComponent<UnityEngine.UI.Text>().text = playerOneTally.ToString();
            PlayerOneCanvas.transform.Find( "Panel/Tally/TheirTally" ).GetComponent<UnityEngine.UI.Text>().text = playerTwoTally.ToString();

            PlayerTwoCanvas.transform.Find( "Panel/Tally/YourTally" ).GetComponent<UnityEngine.UI.Text>().text = playerTwoTally.ToString();
            PlayerTwoCanvas.transform.Find( "Panel/Tally/TheirTally" ).GetComponent<UnityEngine.UI.Text>().text = playerOneTally.ToString();

            SetActive( "Panel/Tally", true );
        }

        static public void TurnOffAllUI()
        {
            // Only the direct children of Panel are turned off. Their own children keep their
            // active flags, so turning a parent back on restores them.
            foreach (Transform child in PlayerOneCanvas.transform.Find( "Panel" ) )
            {
                child.gameObject.SetActive( false );
            }
            foreach (Transform child in PlayerTwoCanvas.transform.Find( "Panel" ) )
            {
                child.gameObject.SetActive( false );
            }
        }

        /// <summary>
        /// Applies the same change to both canvases, so the path must exist under each.
        /// </summary>
        static private void SetActive( string path, bool on )
        {
            PlayerOneCanvas.transform.Find( path ).gameObject.SetActive( on );
            PlayerTwoCanvas.transform.Find( path ).gameObject.SetActive( on );
        }
        static private void SetText( string path, string text )
        {
            PlayerOneCanvas.transform.Find( path ).GetComponent<UnityEngine.UI.Text>().text = text;
            PlayerTwoCanvas.transform.Find( path ).GetComponent<UnityEngine.UI.Text>().text = text;
        }
    }
}
