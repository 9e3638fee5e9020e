/*
 * Checks that Advise records the parameter as the sink's source until UnAdvise clears it, and that
 * AdviseAsync hands back a linked sink. It also checks which PostMessage lines the sink writes to
 * standard error, which Posted captures in a temporary file.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using MIPPARAMLib;
using Xunit;

public class EventSinkTests
{
    [Fact]
    public void AdviseKeepsTheSourceUntilUnAdvise()
    {
        var param = new MipParameterClass();
        var sink = new MipParamEventSinkClass();
        object source = null;

        sink.Advise(param, 1, 2, 3);
        sink.Source(ref source);
        Assert.Same(param, source);
        sink.UnAdvise();
        sink.Source(ref source);
        Assert.Null(source);

        IMipParamEventSink link = null;
        param.AdviseAsync(1, 2, 3, ref link);
        link.Source(ref source);
        Assert.Same(param, source);
    }

    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int fd2);
    [DllImport("libc")] static extern int open(string path, int flags, int mode);
    [DllImport("libc")] static extern int close(int fd);

    // What the stand-in's PostMessage writes to standard error while the action runs.
    static string Posted(Action action)
    {
        string path = Path.GetTempFileName();
        // dup keeps the real standard error so the finally block can restore it even if the action
        // throws.
        int saved = dup(2), file = open(path, 0x241, 0x180); // O_WRONLY | O_CREAT | O_TRUNC, 0600
        dup2(file, 2);
        close(file);
        try
        {
            action();
        }
        finally
        {
            dup2(saved, 2);
            close(saved);
        }
        return File.ReadAllText(path);
    }

    [Fact]
    public void AFlagPostsOnlyWhenItGoesFromClearToSet()
    {
        var param = new MipParameterClass();
        var sink = new MipParamEventSinkClass();
        sink.Advise(param, 7, 1024, 5);

        string posted = Posted(() =>
        {
            param.EnumAdd(1, "one");
            param.EnumAdd(2, "two");
            sink.ResetInfoChangedFlag();
            param.ClearParam();
        });
        // The second EnumAdd posts nothing because the flag is still set; after the reset,
        // ClearParam posts a value change (lParam=1) and then an info change (lParam=2).
        Assert.Equal("PostMessage hWnd=7 uMsg=1024 wParam=5 lParam=2\n" +
            "PostMessage hWnd=7 uMsg=1024 wParam=5 lParam=1\n" +
            "PostMessage hWnd=7 uMsg=1024 wParam=5 lParam=2\n", posted);
    }
}
