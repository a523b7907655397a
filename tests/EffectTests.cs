/*
 * Presses G and L in frames to draw and sheathe the sword and saber, checking the printed blade
 * and sound lines, the saber's materials, and that muting blocks the sword.
 */
using UnityEngine;
using Obdefen.Effects;
using Xunit;

public class EffectTests
{
    [Fact]
    public void G_draws_the_sword_and_the_next_G_sheathes_it()
    {
        GameObject[] scene = Scene.Load();
        GameObject sword = Scene.Find(scene, "Avatar/Sword");

        // The empty second frame holds no key and prints nothing, so one press draws only once.
        Assert.Equal("Avatar/Sword.active = True\nAvatar.sound = draw (1)\n", Scene.Run(scene, "G", ""));
        Assert.Equal("Avatar/Sword.active = False\nAvatar.sound = sheath (1)\n", Scene.Run(scene, "G"));
        Assert.False(sword.activeSelf);
    }

    [Fact]
    public void L_toggles_the_saber_and_SetJedi_colours_it()
    {
        GameObject[] scene = Scene.Load();
        LightSaber saber = Scene.Find(scene, "Avatar").GetComponent<LightSaber>();

        Assert.Equal("Avatar/Saber.active = True\nAvatar.sound = saberOn (0.05)\n", Scene.Run(scene, "L"));
        Assert.Contains("Avatar.sound = saberOff (0.05)", Scene.Run(scene, "L"));
        Scene.Run(scene, "Avatar SetJedi true");
        Assert.Equal("green green", saber.shaft.material + " " + saber.tip.material);
        Scene.Run(scene, "Avatar SetJedi false");
        Assert.Equal("red red", saber.shaft.material + " " + saber.tip.material);
    }

    [Fact]
    public void A_muted_avatar_keeps_its_blade_and_drawn_flag()
    {
        GameObject[] scene = Scene.Load();
        Sword sword = Scene.Find(scene, "Avatar").GetComponent<Sword>();

        sword.playerIsMuted = true;
        // While muted, a G press prints nothing, and the next unmuted G still draws, so the drawn
        // flag did not flip.
        Assert.Equal("", Scene.Run(scene, "G"));
        sword.playerIsMuted = false;
        Assert.Contains("Avatar/Sword.active = True", Scene.Run(scene, "G"));
    }
}
