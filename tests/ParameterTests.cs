/*
 * Checks conversions among raw values, display strings and indexes for each of three implementing
 * classes. It also checks value-based matching of raw values, the error codes for empty or
 * unmatched input, and the events a parameter raises. Events are reached through the provider type
 * that the ComEventInterface attribute names, created with the parameter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MIPPARAMLib;
using Xunit;

public class ParameterTests
{
    static void Fails(EMIPPAR_ERROR error, Action call)
    {
        // ErrorCode holds the HRESULT, so the enum value is cast to int before comparing.
        Assert.Equal((int)error, Assert.Throws<COMException>(call).ErrorCode);
    }

    [Theory]
    [InlineData(typeof(MipParameterClass))]
    [InlineData(typeof(MipParamMemberClass))]
    [InlineData(typeof(MipParamCtrlClass))]
    public void ConvertsBetweenTheAllowedValues(Type type)
    {
        var param = (IMipParameter)Activator.CreateInstance(type);
        param.EnumAdd(10, "Low");
        param.EnumAdd(20, "High");

        Assert.Equal(20, param.ConvertDisplayStringToRawValue("High"));
        Assert.Equal("Low", param.ConvertRawValueToDisplayString(10));
        Assert.Equal(1, param.ConvertRawValueToIndex(20));
        Assert.Equal(10, param.ConvertIndexToRawValue(0));
        param.Title(out string title);
        // With no title set, Title gives an empty string rather than null.
        Assert.Equal("", title);
    }

    [Fact]
    public void ComparesRawValuesByValue()
    {
        var param = new MipParameterClass();
        param.EnumAdd((byte)1, "byte");
        param.EnumAdd(2.5, "double");
        param.EnumAdd("on", "string");
        param.EnumAdd(true, "bool");

        // The byte 1 is found by the long 1L and 2.5 by 2.5f, while the stored value keeps its own
        // type, as the next line shows.
        Assert.Equal("byte", param.ConvertRawValueToDisplayString(1L));
        Assert.Equal((byte)1, param.ConvertDisplayStringToRawValue("byte"));
        Assert.Equal("double", param.ConvertRawValueToDisplayString(2.5f));
        Assert.Equal("string", param.ConvertRawValueToDisplayString("on"));
        Assert.Equal(3, param.ConvertRawValueToIndex(true));
        // Strings match case-sensitively, and false does not match the stored true.
        Fails(EMIPPAR_ERROR.E_NOT_IN_ENUMSET, () => param.ConvertRawValueToIndex("ON"));
        Fails(EMIPPAR_ERROR.E_NOT_IN_ENUMSET, () => param.ConvertRawValueToIndex(false));
    }

    [Fact]
    public void FailsOnAnEmptyListAndOnWhatIsNotInIt()
    {
        var param = new MipParameterClass();
        // With no entries, conversions fail with E_ENUMSET_IS_EMPTY; once one entry exists, a miss
        // gives E_NOT_IN_ENUMSET, even for indexes 1 and -1 outside the range 0 to 0.
        Fails(EMIPPAR_ERROR.E_ENUMSET_IS_EMPTY, () => param.ConvertRawValueToIndex(1));
        Fails(EMIPPAR_ERROR.E_ENUMSET_IS_EMPTY, () => param.ConvertIndexToRawValue(0));

        param.EnumAdd(1, "one");
        Fails(EMIPPAR_ERROR.E_NOT_IN_ENUMSET, () => param.ConvertRawValueToDisplayString(2));
        Fails(EMIPPAR_ERROR.E_NOT_IN_ENUMSET, () => param.ConvertDisplayStringToRawValue("two"));
        Fails(EMIPPAR_ERROR.E_NOT_IN_ENUMSET, () => param.ConvertIndexToRawValue(1));
        Fails(EMIPPAR_ERROR.E_NOT_IN_ENUMSET, () => param.ConvertIndexToRawValue(-1));

        // ClearParam removes every entry, so the list counts as empty again.
        param.ClearParam();
        Fails(EMIPPAR_ERROR.E_ENUMSET_IS_EMPTY, () => param.ConvertDisplayStringToRawValue("one"));
    }

    // The host's part of `param.OnInfoChanged += handler`: the provider named by the _Event interface.
    static IMipParameterEvents_Event Provider(object param)
    {
        var attribute = (ComEventInterfaceAttribute)typeof(IMipParameterEvents_Event)
            .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
        return (IMipParameterEvents_Event)Activator.CreateInstance(attribute.EventProvider, param);
    }

    [Fact]
    public void EventsReachTheirHandlers()
    {
        var param = new MipParameterClass();
        var heard = new List<string>();
        var events = Provider(param);
        events.OnValueChanged += () => heard.Add("value");
        events.OnInfoChanged += () => heard.Add("info");
        events.Disconnect += () => heard.Add("disconnect");

        param.EnumAdd(1, "one");
        // EnumAdd raises only the info event, while ClearParam raises a value event and then an
        // info event.
        Assert.Equal(new[] { "info" }, heard);
        param.ClearParam();
        Assert.Equal(new[] { "info", "value", "info" }, heard);
        // Releasing the parameter's wrapper is what raises Disconnect.
        Marshal.FinalReleaseComObject(param);
        Assert.Equal(new[] { "info", "value", "info", "disconnect" }, heard);
        ((IDisposable)events).Dispose();
    }

    [Fact]
    public void RemovedAndDisposedHandlersAreNotCalled()
    {
        var param = new MipParameterClass();
        int first = 0, second = 0;
        IMipParameterEvents_OnInfoChangedEventHandler one = () => first++, two = () => second++;
        var events = Provider(param);
        // Removing handlers that were never added does not throw, and later additions still work.
        events.OnValueChanged -= () => first++;
        events.OnInfoChanged -= one;
        events.Disconnect -= () => first++;
        events.OnInfoChanged += one;
        events.OnInfoChanged += two;

        // With one removed, only two stays attached, so the next info event counts in second
        // alone.
        events.OnInfoChanged -= one;
        param.EnumAdd(1, "one");
        Assert.Equal(0, first);
        Assert.Equal(1, second);

        ((IDisposable)events).Dispose();
        // After Dispose the provider forwards nothing, so second stays at 1.
        param.EnumAdd(2, "two");
        Assert.Equal(1, second);
    }
}
