/*
 * Finds a root of f(x) = 4x + e^x on [-1, 1] and prints the secant iterates. Main initialises the
 * runtime modules once and allocates the shared mass buffer. Run then sets the bounds and
 * tolerance and calls secant. secant records each iterate in mass, and Run prints slots 0 to 20
 * afterwards. DoubleArray is a fixed 21-element double buffer with element-wise equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ModuleConfigAttribute : Attribute 
{ 
  public string Config;
  public int count;
  public ModuleConfigAttribute(int count, string Config) { this.count = count; this.Config = Config; }
}

namespace OPR_practice
{
  [ModuleConfig(3, "\u0010__RedirectIOMode\nPABCSystem\u000EPABCExtensions")]
public partial class Program
{
public static double LeftBound;
public static double RightBound;
public static double eps;
public static Int32 Index;
public static Boolean IsInitialized;
/// <summary>
/// Shared between secant, which writes it, and Run, which reads it. EnsureMass must allocate it
/// before either runs.
/// </summary>
public static DoubleArray mass;
public static void Main()
{
InitModule();
EnsureMass();
Run();
PABCSystem.PABCSystem.__FinalizeModule__();
}
public static void DoNothing()
{}
// Объявление функции.
public static double Objective(double x)
{
// The derivative 4 + e^x is always positive, so f rises monotonically and has one root.
x = 4.0*x + Math.Exp(x);
return x;
}
// Объявление функции.
public static double approximation(double a, double b)
{
double approximation_Result;
// This is the chord point. For a=-1, b=1: f(a)≈-3.632 and f(b)≈6.718, so x≈-0.298 and f(x)≈-0.450.
double x = a - (b - a)*Objective(a)/(Objective(b) - Objective(a));
// The sign test picks the endpoint the iteration starts from. In the example f(a)·f(x)>0, so b is
// chosen.
if (Objective(a) * Objective(x) < 0.0) {
approximation_Result = a;
}
 else {
  if (Objective(a) * Objective(x) > 0.0) {
    approximation_Result = b;
  }
 else {
    // When f(x) is exactly zero, x0 matches neither bound, so secant skips both loops and prints
    // k=0 and x=0.
    approximation_Result = x;
  }
}
return approximation_Result;
}
// Объявление функции.
public static void secant(double a, double b, double eps)
{
Int32 k = 0;
double x0 = approximation(a, b);
double x = 0.0;
double x_prev;
if (x0 == a) {
  x = x0 + eps;
  do {
  x_prev = x;
  // x0 takes the previous iterate after each step, so every update uses the two latest points.
  x = x - (x - x0)*Objective(x)/(Objective(x) - Objective(x0));
  x0 = x_prev;
  mass[k] = x0;
  k = k + 1;
  } while (!(Math.Abs(x - x0) < eps));
} else {
  if (x0 == b) {
    x = x0 - eps;
    do {
    x_prev = x;
    x = x - (x - x0)*Objective(x)/(Objective(x) - Objective(x0));
    x0 = x_prev;
    mass[k] = x0;
    k = k + 1;
    } while (!(Math.Abs(x - x0) < eps));
  }
}
PABCSystem.PABCSystem.Writeln(new object[]{"Кол-во итераций = ", k});
PABCSystem.PABCSystem.Writeln(new object[]{"x = ", x});
PABCSystem.PABCSystem.Writeln(new object[]{"F(x) = ", Objective(x)});
}
// Неитерационный раздел.
public static void InitModule()
{if (IsInitialized == false)
{
// The flag is set before the module calls, so any repeated call does nothing.
IsInitialized = true;
PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
__RedirectIOMode.__RedirectIOMode.__InitModule__();
PABCSystem.PABCSystem.__InitModule__();
PABCExtensions.PABCExtensions.__InitModule__();
}}
public static void EnsureMass()
{  if ((object)mass == null) mass= new DoubleArray();
}
public static void Run()
{  LeftBound = -1.0;
  RightBound = 1.0;
  eps = 0.0001;
  secant(LeftBound, RightBound, eps);
  int last = 20;
  Index = 0;
  // All 21 slots are printed; slots secant never wrote still hold 0.
  if (Index <= last) while (true) {
  PABCSystem.PABCSystem.Writeln(new object[]{"mass = ", mass[Index]});
  if (Index >= last) break;
  Index = Index + 1;
}
}
}
public sealed partial class DoubleArray : IEnumerable, IEnumerable<double>
{
  public double[] NullBasedArray;
  // Конструктор.
  public DoubleArray()
  {
  NullBasedArray = new double[21];
  }
  // Клонирование
  public DoubleArray Clone()
  {
    DoubleArray _result = new DoubleArray();
    Array.Copy(NullBasedArray, _result.NullBasedArray, 21);
    return _result;
  }
  [System.Runtime.CompilerServices.IndexerName("index")]
  internal double this[Int32 apos] { 
    get {
      return NullBasedArray[apos];
    }
    set {
      NullBasedArray[apos] = value;
    }
  }

  // Перечислители
  public IEnumerator GetEnumerator() {return NullBasedArray.GetEnumerator();}
  IEnumerator<double> IEnumerable<double>.GetEnumerator() {return ((IEnumerable<double>)NullBasedArray).GetEnumerator();}
  public static bool operator==(DoubleArray a, DoubleArray b)
  {
    // Arrays are equal only if all 21 elements match.
    for (var i = 0; i < 21; i++)
    {
      if (a[i] != b[i])
        return false;
    }
    return true;
  }
  public static bool operator!=(DoubleArray a, DoubleArray b)
  {
    for (var i = 0; i < 21; i++)
    {
      if (a[i] != b[i])
        return true;
    }
    return false;
  }
}
}
