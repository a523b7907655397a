/*
 * Loads the scene as a user or an admin and checks the admin panel, the sender's flag and what
 * each screen command prints.
 */
using UnityEngine;
using Obdefen.Browser;
using Xunit;

public class BrowserTests
{
    [Theory]
    [InlineData("User", false)]
    [InlineData("Admin", true)]
    public void Only_an_admin_keeps_the_admin_panel_and_may_send_to_the_screen(string playerType, bool admin)
    {
        GameObject[] scene = Scene.Load(playerType);

        Assert.Equal(admin, Scene.Find(scene, "AdminPanel").activeSelf);
        // The field prints through Console.WriteLine, so a bool reads True or False, matching
        // admin + "\n".
        Assert.Equal(admin + "\n", Scene.Run(scene, "Sender CanSendToScreen"));
    }

    [Fact]
    public void The_screen_plays_at_the_user_volume_loads_pages_and_lights()
    {
        GameObject[] scene = Scene.Load();

        // Turning the browser on prints the mesh being enabled and then the starting volume of
        // 0.4.
        Assert.Equal("Screen.enabled = True\nScreen.volume = 0.4\n", Scene.Run(scene, "Screen SetBrowserActive true"));
        Assert.Equal("Screen.volume = 0.8\n", Scene.Run(scene, "Screen SetUserVolume 0.8"));
        Assert.Equal("Screen.url = http://localhost/\n", Scene.Run(scene, "Screen SetCurrentWebsite http://localhost/"));
        Assert.Equal("Screen/Light.enabled = False\n", Scene.Run(scene, "Screen SetScreenLight false"));
        Assert.Equal("True\nScreen.enabled = False\n", Scene.Run(scene, "Screen IsBrowserActive", "Screen SetBrowserActive false"));
    }

    [Fact]
    public void Sound_off_and_tiny_volumes_are_silent_and_a_missing_light_is_ignored()
    {
        GameObject[] scene = Scene.Load();
        Scene.Run(scene, "Screen SetBrowserActive true");

        Assert.Equal("Screen.volume = 0\nScreen.volume = 0.4\n", Scene.Run(scene, "Screen SetBrowserSoundActive false", "Screen SetBrowserSoundActive true"));
        // A user volume of 0.0005 prints 0, so volumes that small are silenced.
        Assert.Equal("Screen.volume = 0\n", Scene.Run(scene, "Screen SetUserVolume 0.0005"));
        // This Browser has no light and is never woken or started; the test fails only if this
        // call throws.
        new GameObject("Bare").AddComponent<Browser>().SetScreenLight(false);
    }
}
