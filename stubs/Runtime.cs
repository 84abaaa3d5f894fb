// Stand-in for the runtime library that src/OPR_practice.cs was compiled against:
// only the members that the program calls, written from those calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PABCSystem
{
  public static class PABCSystem
  {
    public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
    public static void __InitModule__() {}
    public static void __FinalizeModule__() { Console.Out.Flush(); }
    // Writes the arguments one after another, then ends the line; numbers with a dot before the decimals.
    public static void Writeln(object[] args)
    {
      foreach (var arg in args) Console.Out.Write(Convert.ToString(arg, CultureInfo.InvariantCulture));
      Console.Out.WriteLine();
    }
  }
}

namespace PABCExtensions
{
  public static class PABCExtensions { public static void __InitModule__() {} }
}

namespace __RedirectIOMode
{
  public static class __RedirectIOMode { public static void __InitModule__() {} }
}
