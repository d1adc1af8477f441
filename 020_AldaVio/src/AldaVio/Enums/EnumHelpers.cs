/*
 * Translates stored text settings into mouse-wheel zoom values through two independent string
 * switches that share no state. One maps step strings to a numeric scale factor, and the other
 * maps signed percentage strings to MouseWheelZoomScaleFactors members. Both fall back to a fixed
 * default instead of throwing.
 */
using System.Runtime.CompilerServices;

namespace AldaVio.Enums;

public class EnumHelpers
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static double GetMWZoomScaleFromString(string s)
  {
    double result;
    // Steps "0" to "10" give 0.5 plus 0.1 per step, so "3" gives 0.8 and "5" gives 1.0; matching
    // is exact, so " 5" or null reach the default.
    switch (s)
    {
      case "0":
        result = 0.5;
        break;
      case "1":
        result = 0.6;
        break;
      case "2":
        result = 0.7;
        break;
      case "3":
        result = 0.8;
        break;
      case "4":
        result = 0.9;
        break;
      case "5":
        result = 1.0;
        break;
      case "6":
        result = 1.1;
        break;
      case "7":
        result = 1.2;
        break;
      case "8":
        result = 1.3;
        break;
      case "9":
        result = 1.4;
        break;
      case "10":
        result = 1.5;
        break;
      // The fallback 1.2 equals step "7".
      default:
        result = 1.2;
        break;
    }
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static MouseWheelZoomScaleFactors GetMWZoomScaleEnumFromString(
    string s)
  {
    MouseWheelZoomScaleFactors result;
    // Only multiples of ten from -50 to 50 are recognised, with positive values written without a
    // plus sign; "+10", null or any other text yields Plus20, the same as "20".
    switch (s)
    {
      case "-50":
        result = MouseWheelZoomScaleFactors.Minus50;
        break;
      case "-40":
        result = MouseWheelZoomScaleFactors.Minus40;
        break;
      case "-30":
        result = MouseWheelZoomScaleFactors.Minus30;
        break;
      case "-20":
        result = MouseWheelZoomScaleFactors.Minus20;
        break;
      case "-10":
        result = MouseWheelZoomScaleFactors.Minus10;
        break;
      case "0":
        result = MouseWheelZoomScaleFactors.Zero;
        break;
      case "10":
        result = MouseWheelZoomScaleFactors.Plus10;
        break;
      case "20":
        result = MouseWheelZoomScaleFactors.Plus20;
        break;
      case "30":
        result = MouseWheelZoomScaleFactors.Plus30;
        break;
      case "40":
        result = MouseWheelZoomScaleFactors.Plus40;
        break;
      case "50":
        result = MouseWheelZoomScaleFactors.Plus50;
        break;
      default:
        result = MouseWheelZoomScaleFactors.Plus20;
        break;
    }
    return result;
  }
}
