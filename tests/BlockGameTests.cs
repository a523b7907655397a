/*
 * Plays block games through command lines on the example scene and reads results back from each
 * canvas's shown panels and tally texts. It also calls the score keeper directly to check its
 * rules for stopped play and unknown ids.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using BlockGame;
using Xunit;

public class BlockGameTests
{
    /// <summary>
    /// The canvas's shown panels, then its tally as "yours-theirs".
    /// </summary>
    static string Canvas(GameObject[] scene, string canvas)
    {
        Transform panel = Scene.Find(scene, "BlockGame/" + canvas + "/Panel").transform;
        // Only the panel's direct children are listed, each followed by a space, so a win reads
        // "WinText Tally 1-0".
        var shown = panel.Cast<Transform>().Where(child => child.gameObject.activeSelf).Select(child => child.gameObject.name + " ");
        return string.Concat(shown) + panel.Find("Tally/YourTally").GetComponent<Text>().text + "-" + panel.Find("Tally/TheirTally").GetComponent<Text>().text;
    }

    /// <summary>
    /// A game, a Subtract past its end, and the loser's score.
    /// </summary>
    static string[] Game(int loser)
    {
        // Game(2) is StartScoring 1 2, six Subtract 2 lines and GetScore 2, so the printed score
        // is the run's last line.
        return Enumerable.Repeat("BlockGame Subtract " + loser, 6).Prepend("BlockGame StartScoring 1 2").Append("BlockGame GetScore " + loser).ToArray();
    }

    [Fact]
    public void A_game_ends_at_zero_and_shows_the_result_and_tally()
    {
        GameObject[] scene = Scene.Load();

        Assert.EndsWith("\n0\n", Scene.Run(scene, Game(2)));
        // Player two lost, so player one's canvas shows the win with its own tally first, while
        // player two's canvas shows the same tally from its side.
        Assert.Equal("WinText Tally 1-0", Canvas(scene, "PlayerOneCanvas"));
        Assert.Equal("LoseText Tally 0-1", Canvas(scene, "PlayerTwoCanvas"));
        Scene.Run(scene, Game(1));
        Assert.Equal("WinText Tally 1-1", Canvas(scene, "PlayerTwoCanvas"));
        Assert.Equal("0\n", Scene.Run(scene, "BlockGame ResetTally", "BlockGame GetPlayerOneTally"));
    }

    [Fact]
    public void Each_screen_shows_only_its_panel_and_TurnOffAllUI_only_the_panels_children()
    {
        GameObject[] scene = Scene.Load();

        Scene.Run(scene, "BlockGame ShowLogo");
        // The tally texts were never set, so both read empty and the tally part is just "-".
        Assert.Equal("Logo -", Canvas(scene, "PlayerTwoCanvas"));
        Scene.Run(scene, "BlockGame ShowCountdownText 3", "BlockGame SetCountdownText 2");
        Assert.Equal("CountdownText -", Canvas(scene, "PlayerOneCanvas"));
        Assert.Equal("2", Scene.Find(scene, "BlockGame/PlayerTwoCanvas/Panel/CountdownText").GetComponent<Text>().text);
        Scene.Run(scene, "BlockGame ShowMatchOver 3 2");
        // Player two's canvas shows the second argument as its own, so 3 2 reads 2-3.
        Assert.Equal("MatchOver Tally 2-3", Canvas(scene, "PlayerTwoCanvas"));
        Scene.Run(scene, "BlockGame TurnOffAllUI", "BlockGame ShowTally 4 1");
        Assert.Equal("Tally 4-1", Canvas(scene, "PlayerOneCanvas"));
        Assert.True(Scene.Find(scene, "BlockGame/PlayerOneCanvas/Panel/Tally/YourTally").activeSelf);
    }

    [Fact]
    public void Subtract_is_ignored_when_stopped_and_throws_for_an_unknown_id()
    {
        BGScoreKeeper scoreKeeper = Scene.Find(Scene.Load(), "BlockGame").GetComponent<BGScoreKeeper>();

        scoreKeeper.Subtract(7);
        Assert.Equal(0, scoreKeeper.GetScore(7));
        scoreKeeper.StartScoring(1, 2);
        Assert.Throws<KeyNotFoundException>(() => scoreKeeper.Subtract(7));
    }
}
