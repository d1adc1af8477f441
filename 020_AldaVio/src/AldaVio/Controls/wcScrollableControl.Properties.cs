/*
 * Lets an enum type be converted to and from text. Strings are upper-cased before being parsed by
 * Enum.Parse, which is case-sensitive here, so any casing of an upper-case member name maps to
 * that member. Values are written back as their ToString names.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace AldaVio.Controls;

internal class UpperCaseEnumConverter : EnumConverter
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public UpperCaseEnumConverter(Type enumType) : base(enumType)
  {
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
  {
    return srcType == typeof (string) || base.CanConvertFrom(context, srcType);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
  {
    return destType == typeof (string) || base.CanConvertTo(context, destType);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override object ConvertFrom(
    ITypeDescriptorContext context,
    CultureInfo culture,
    object value)
  {
    // The cast makes any non-string value fail with InvalidCastException, and a null value fails
    // at ToString; an unknown name makes Enum.Parse throw ArgumentException.
    string upper = ((string) value).ToString().ToUpper();
    return Enum.Parse(this.EnumType, upper);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override object ConvertTo(
    ITypeDescriptorContext context,
    CultureInfo culture,
    object value,
    Type destinationType)
  {
    return destinationType == typeof (string) ? (object) value.ToString() : base.ConvertTo(context, culture, value, destinationType);
  }
}
