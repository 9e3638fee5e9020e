/*
 * Checks three collection classes through xUnit facts: a pair list converting between display
 * strings and raw values, a parameter collection that keeps insertion order until sorted by title,
 * and a variant collection. Each fact fills its collection with Add, then reads it back by
 * enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using MIPPARAMLib;
using Xunit;

public class CollectionTests
{
    [Fact]
    public void DisplayRawPairsConvertLookUpCloneAndEnumerate()
    {
        var pairs = new DisplayRawPairCollectionClass();
        pairs.Add(1, "one");
        pairs.Add("b", "bee");
        object two = 2, bee = "b";

        Assert.Equal("b", pairs.ConvertDisplayStringToRawValue("bee"));
        Assert.Equal("bee", pairs.ConvertRawValueToDisplayString(ref bee));
        Assert.Equal(1, pairs.ConvertRawValueToIndex(ref bee));
        // The double 1.0 finds the entry stored as the int 1, and the answer is that stored int,
        // so matching compares numbers by value across types.
        Assert.Equal(1, pairs.LookupRawValue(1.0));
        Assert.Equal((int)EMIPPAR_ERROR.E_NOT_IN_ENUMSET,
            Assert.Throws<COMException>(() => pairs.ConvertRawValueToIndex(ref two)).ErrorCode);

        // The clone and the original each get a different Add afterwards, and neither value shows
        // up in the other's enumeration.
        var copy = pairs.Clone();
        copy.Add(2, "two");
        pairs.Add(3, "three");
        // Enumeration yields the raw values in insertion order, not the display strings.
        Assert.Equal(new object[] { 1, "b", 3 }, pairs.Cast<object>());
        var copied = new List<object>();
        foreach (object raw in copy)
            copied.Add(raw);
        Assert.Equal(new object[] { 1, "b", 2 }, copied);
    }

    // A caller's own parameter, with a title of its own.
    class Titled : IMipParameter
    {
        readonly string title;
        public Titled(string title) { this.title = title; }
        /// <summary>
        /// Only Title gives a value; every other member answers null, zero or nothing.
        /// </summary>
        public void Title(out string pVal) { pVal = title; }
        public void ClearParam() { }
        public object ConvertDisplayStringToRawValue(string bstrDisplay) => null;
        public string ConvertRawValueToDisplayString(object varValue) => null;
        public void EnumAdd(object varRawValue, string bstrDisplayString) { }
        public void AdviseAsync(int hWnd, int uMsg, int wParam, ref IMipParamEventSink pLink) { }
        public int ConvertRawValueToIndex(object varValue) => 0;
        public object ConvertIndexToRawValue(int iIndex) => null;
    }

    [Fact]
    public void ParametersEnumerateInOrderAndSortByTitle()
    {
        var collection = new MipParameterCollectionClass();
        var native = new MipParameterClass();
        IMipParameter b = new Titled("b"), a1 = new Titled("a"), a2 = new Titled("a");
        foreach (var param in new[] { b, a1, native, a2 })
            collection.Add(param);
        Assert.Equal(new[] { b, a1, native, a2 }, collection.Cast<IMipParameter>());

        // Sort(1) orders by title ascending; the native parameter's title is empty, so it comes
        // first, and the two titles "a" keep their insertion order.
        collection.Sort(1);
        Assert.Equal(new[] { native, a1, a2, b }, collection.Cast<IMipParameter>());
        // Sort(0) reverses the title order, yet a1 still precedes a2, so equal titles are not
        // reversed.
        collection.Sort(0);
        Assert.Equal(new[] { b, a1, a2, native }, collection.Cast<IMipParameter>());
    }

    [Fact]
    public void VariantsEnumerateInOrderWithTheirTypes()
    {
        var collection = new VariantCollectionClass();
        var values = new object[] { (short)1, 2L, 3.5f, "four", true };
        foreach (var value in values)
            collection.Add(value);

        var back = collection.Cast<object>().ToList();
        Assert.Equal(values, back);
        // The runtime types are compared on their own, so the short and the float must not come
        // back widened.
        Assert.Equal(values.Select(v => v.GetType()), back.Select(v => v.GetType()));
    }
}
