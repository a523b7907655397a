// Stand-in for the web-view component: its view loads after start, and prints its page and volume
// instead of showing and playing them.
using UnityEngine;

public class CoherentUIView : MonoBehaviour
{
    /// <summary>
    /// Null until the component has started.
    /// </summary>
    public WebView View { get; private set; }

    void Start()
    {
        View = new WebView { owner = this };
    }

    public class WebView
    {
        internal CoherentUIView owner;
        object _url, _volume;

        public void Load(string url)
        {
            owner.Show("url", _url, url);
            _url = url;
        }

        public void SetMasterVolume(double volume)
        {
            owner.Show("volume", _volume, volume);
            _volume = volume;
        }
    }
}
