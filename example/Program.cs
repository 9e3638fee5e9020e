using System;
using System.Runtime.InteropServices;
using MIPPARAMLib;

// A caller of the library: a parameter with three allowed values, converted every way, and one
// display string that is not in its list.
class Program
{
    static void Main()
    {
        var param = new MipParameterClass();

        // The host's part of `param.OnInfoChanged += handler`, which Mono does not do: create the
        // provider that IMipParameterEvents_Event names, with the parameter.
        var provider = (IMipParameterEvents_Event)Activator.CreateInstance(
            typeof(IMipParameterEvents_Event).Assembly.GetType("MIPPARAMLib.IMipParameterEvents_EventProvider"), param);
        provider.OnInfoChanged += () => Console.WriteLine("OnInfoChanged: the list of allowed values changed");

        param.EnumAdd(10, "Low");
        param.EnumAdd(20, "Medium");
        param.EnumAdd(30, "High");

        Console.WriteLine("Medium -> raw {0}", param.ConvertDisplayStringToRawValue("Medium"));
        Console.WriteLine("raw 30 -> {0}", param.ConvertRawValueToDisplayString(30));
        Console.WriteLine("raw 20 -> index {0}", param.ConvertRawValueToIndex(20));
        Console.WriteLine("index 0 -> raw {0}", param.ConvertIndexToRawValue(0));
        try
        {
            param.ConvertDisplayStringToRawValue("Extreme");
        }
        catch (COMException e)
        {
            Console.WriteLine("Extreme -> {0} (0x{1:X8}: {2})", e.GetType().Name, e.ErrorCode, (EMIPPAR_ERROR)e.ErrorCode);
        }
        ((IDisposable)provider).Dispose();
    }
}
