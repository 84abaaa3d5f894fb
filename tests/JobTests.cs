/*
 * Runs the program's entry point and secant routine with the console captured, then checks the
 * printed iteration count, root, residual and mass lines, plus how DoubleArray copies and
 * compares. Output sends Console.Out to a StringWriter for one call and hands back the non-empty
 * lines.
 */
using System;
using System.Globalization;
using System.IO;
using OPR_practice;
using Xunit;

// One class, since each test redirects the console.
public class JobTests
{
  static string[] Output(Action run)
  {
    var saved = Console.Out;
    var writer = new StringWriter();
    Console.SetOut(writer);
    // The finally restores the real console even if the call throws.
    try { run(); } finally { Console.SetOut(saved); }
    return writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
  }

  [Fact]
  public void MainPrintsTheRootAndAll21Approximations()
  {
    // Under ru-RU the decimals must still print with a dot.
    CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
    // Clears any mass array left by another test.
    Program.mass = null;
    var lines = Output(Program.Main);
    Assert.Equal(24, lines.Length);
    Assert.Equal("Кол-во итераций = 5", lines[0]);
    Assert.StartsWith("x = -0.2038883546", lines[1]);
    // Substring(7) skips the seven characters of "F(x) = ".
    Assert.InRange(double.Parse(lines[2].Substring(7), CultureInfo.InvariantCulture), -1e-9, 1e-9);
    Assert.Equal("mass = 0.9999", lines[3]);
    Assert.StartsWith("mass = -0.20388", lines[7]);
    Assert.All(lines[8..], line => Assert.Equal("mass = 0", line));
  }

  [Fact]
  public void SecantWithReversedBoundsStartsFromA()
  {
    Program.InitModule();
    Program.InitModule();
    Program.EnsureMass();
    var mass = Program.mass;
    Program.EnsureMass();
    // A second EnsureMass keeps the same array instance.
    Assert.Same(mass, Program.mass);
    var lines = Output(() => Program.secant(1, -1, 0.0001));
    Assert.StartsWith("Кол-во итераций = ", lines[0]);
    Assert.StartsWith("x = -0.20388", lines[1]);
    Assert.StartsWith("F(x) = ", lines[2]);
    // 1.0001 is the first argument plus the third.
    Assert.Equal(1.0001, Program.mass[0]);
  }

  [Fact]
  public void DoubleArrayClonesAndComparesAll21Elements()
  {
    var a = new DoubleArray();
    Assert.Equal(new double[21], a);
    var b = a.Clone();
    Assert.True(a == b);
    Assert.False(a != b);
    b[20] = 1;
    // Changing the clone leaves the original untouched.
    Assert.Equal(0, a[20]);
    Assert.False(a == b);
    Assert.True(a != b);
  }
}
