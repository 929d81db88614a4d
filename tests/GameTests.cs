/*
 * Each case loads a scene index, builds it with the zero-frame line "0", then feeds the
 * '|'-separated lines to Play.Linija. It prints every status line and regex-matches the whole
 * captured console output, sounds and animations included, against the expected pattern.
 * Assert.Matches searches anywhere in the text, so patterns end with "$" where the last line
 * matters.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    StringWriter izlaz = new();

    /// <summary>
    /// Main is not run here, so quitting only prints "quit" instead of exiting, which lets the
    /// "izadji" case check it.
    /// </summary>
    static GameTests() => Application.quitting += () => Console.WriteLine("quit");

    public GameTests() => Console.SetOut(izlaz);

    [Theory]
    [InlineData(0, "startGame", "sound Klik\nsound Muzika\nscene 1")]
    [InlineData(0, "options", "sound Klik\nscene 3")]
    [InlineData(0, "izadji", "sound Klik\nquit")]
    [InlineData(2, "StartAgian", "sound Klik\nsound Muzika\nscene 1")]
    [InlineData(2, "leaveGame", "sound Klik\nscene 0$")]
    [InlineData(3, "StavljanjeRez 0|FullScreen true|stavljanjeKvaliteta 2|volume -20", "options 1280 X 720, 1920 X 1080 shown 1920 X 1080 screen 1280 X 720 full True quality 2 volume -20$")]
    [InlineData(3, "VracanjeNazad", "sound Klik\nscene 0$")]
    [InlineData(1, "Jump|Pause|10|Pause", @"animation Flapnuo\nsound Skok\n.*velocity 5 4\.8 .*\n(.*time 0 .*)\n\1\n.*time 1 ")]
    [InlineData(1, "OnTriggerExit2D Spawn||OnTriggerEnter2D lvl", @"velocity 5\.75 .* \w+\(Clone\) 20\n.*spawned$")]
    [InlineData(1, "OnTriggerEnter2D coin|OnTriggerEnter2D coin|OnTriggerEnter2D zid", @"sound Novcic\n.*coins X 1 .*\nsound Novcic\n(.*coins X 2 .*)\n\1$")]
    [InlineData(1, "OnTriggerExit2D Smrt", "scene 2$")]
    [InlineData(1, "OnCollisionEnter2D Smrt", "scene 2$")]
    [InlineData(1, "30", "player 3 -1.82 velocity 5 -5.89 camera 3.42 ")]
    public void Job(int scena, string linije, string ocekivano)
    {
        SceneManager.LoadScene(scena);
        Play.Linija("0");
        foreach (string linija in linije.Split('|'))
        {
            Console.WriteLine(Play.Linija(linija));
        }
        Assert.Matches(ocekivano, izlaz.ToString());
    }

    [Fact]
    public void CoinIsTakenOverLoopingMusic()
    {
        // Runs one coin trigger through Job. It then checks that the background music loops and
        // that the coin object made by the trigger line is gone from the scene.
        Job(1, "OnTriggerEnter2D coin", "X 1");
        Assert.True(((PlayerScript)Play.skripta).menadzer.zvukPozadina.loop);
        Assert.DoesNotContain(GameObject.scene, o => o.tag == "coin");
    }
}
