/*
 * Checks that the control holds one font reference at a time, releasing the previous font when
 * another or null is set.
 */
using System.Runtime.InteropServices;
using MIPPARAMLib;
using stdole;
using Xunit;

public class PropListCtrlTests
{
    static int References(object font)
    {
        // Release undoes the AddRef of GetIUnknownForObject, so its result is the font's count
        // beforehand.
        return Marshal.Release(Marshal.GetIUnknownForObject(font));
    }

    [Fact]
    public void TheControlKeepsOneFontAtATime()
    {
        var control = new MipPropListCtrlClass();
        var first = (IFontDisp)new StdFontClass();
        var second = (IFontDisp)new StdFontClass();
        int alone = References(first);

        control.let_Font(first);
        Assert.Equal(alone + 1, References(first));
        control.let_Font(second);
        Assert.Equal(alone, References(first));
        Assert.Equal(alone + 1, References(second));
        control.let_Font(null);
        Assert.Equal(alone, References(second));
    }
}
