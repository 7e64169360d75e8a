/*
 * Runs the Funcs helpers on the test machine itself: random strings, the processor id, console
 * logging, a registry round trip and the taskbar.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class FuncsTests
{
    [Fact]
    public void GetRandomStringGivesTheLengthInLettersAndDigits()
    {
        string text = Funcs.GetRandomString(40);
        Assert.Equal(40, text.Length);
        Assert.True(text.All(char.IsLetterOrDigit), text);
        Assert.NotEqual(text, Funcs.GetRandomString(40));
    }

    [Fact]
    public void GetCPUIDGivesThisMachinesProcessorIdInHex()
    {
        Assert.Matches("^[0-9A-F]+$", Funcs.getCPUID());
    }

    [Fact]
    public void LogWritesTheLineToConsole()
    {
        // Console.Out is swapped for a StringWriter and restored in finally, so later output is
        // not captured even when log throws.
        TextWriter old = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            Funcs.log("a line");
        }
        finally
        {
            Console.SetOut(old);
        }
        // The capture must hold exactly the text and one newline, so log may add nothing else.
        Assert.Equal("a line" + Environment.NewLine, writer.ToString());
    }

    [Fact]
    public void RegistryReadsBackWhatWasSavedAndEmptyForTheRest()
    {
        Funcs.setRegistry("test", "saved value");
        Assert.Equal("saved value", Funcs.getRegistry("test"));
        // A name that was never saved must read back as an empty string, not null.
        Assert.Equal("", Funcs.getRegistry("never saved"));
    }

    [Fact]
    public void TaskBarIsTheBottomPanelOfTheTestScreen()
    {
        // test.sh gives the 1024x768 screen a work area of 0,0,1024,728.
        Assert.Equal(Funcs.TaskBarLocation.BOTTOM, Funcs.GetTaskBarLocation());
        // The screen height of 768 less the work area's bottom edge of 728 leaves 40.
        Assert.Equal(40, Funcs.GetTaskBarHeight());
    }
}
