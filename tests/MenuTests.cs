/*
 * Checks the menu's settings and about panels through named clicks. A hidden button can't be
 * clicked: Input returns a message naming it. The about test captures the lines the links print by
 * swapping Console.Out, and it restores the output in finally so that a failed click can't leave
 * it redirected.
 */
using System;
using System.IO;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SettingsHideTheMenuAndMusicAndRulesToggle()
    {
        Host host = new Host().Click("settings");
        Assert.False(host.ss.com.activeSelf);
        Assert.False(host.ss.exi.activeSelf);
        host.Click("musicOff");
        Assert.False(host.ss.Music);
        Assert.True(host.ss.panelOff.activeSelf);
        // Turning music off also hides the cash display, and turning music back on restores it.
        Assert.False(host.cash.gameObject.activeSelf);
        host.Click("rules");
        Assert.False(host.ss.actSett.activeSelf);
        host.Click("closeRules", "musicOn", "closeSettings");
        Assert.True(host.ss.Music);
        Assert.True(host.cash.gameObject.activeSelf);
        Assert.True(host.ss.mul.activeSelf);
        Assert.Equal("musicOff isn't showing", host.Input("musicOff"));
    }

    [Fact]
    public void AboutClicksOnlyWithMusicAndLinksOpenTheirAddress()
    {
        Host host = new Host().Click("about");
        Assert.True(host.url.about.activeSelf);
        Assert.Equal(1, host.click.plays);
        var shown = new StringWriter();
        TextWriter screen = Console.Out;
        Console.SetOut(shown);
        try
        {
            host.Click("cc0", "rate");
        }
        finally
        {
            Console.SetOut(screen);
        }
        Assert.Contains("open https://creativecommons.org/publicdomain/zero/1.0/", shown.ToString());
        Assert.Contains("open https://play.google.com/", shown.ToString());
        host.Click("closeAbout", "settings", "musicOff", "closeSettings", "about");
        // By the end the counter reads 2; the last about click was made with music off.
        Assert.Equal(2, host.click.plays);
    }
}
