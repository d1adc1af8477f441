/*
 * Static helpers for ucAdvSettings, each taking its arguments as object, casting them to one
 * concrete type and making a single property read, property write or call on it. They cover
 * enumerating a read-only collection, notifying a drawing-settings listener, checking and sorting
 * ucKBShortCuts, saving workspace command infos, grid row-filter and cell custom-draw arguments,
 * text measuring and drawing, and setting a vdColor index. Every helper is marked NoInlining, so
 * each stays a separate call. An argument of the wrong type throws InvalidCastException.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using VectorDraw.Professional.vdObjects;
using AldaVio.Interfaces;

namespace AldaVio.SettingsForm
{
	public partial class ucAdvSettings : XtraUserControl, ISettingsControlPanel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object axw(object b)
		{
			// The enumerator comes back typed as object, so callers must cast it to IEnumerator
			// before iterating.
			return ((ReadOnlyCollectionBase)b).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axx(object b)
		{
			((IGlobalDrawingSettingsChanged)b).SettingsChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool axy(object b)
		{
			return ((ucKBShortCuts)b).IsDirty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void axz(object b)
		{
			((ucKBShortCuts)b).Sort();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aya(object b)
		{
			return ((Workspace)b).Commands;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ayb(object b)
		{
			// The bool from SaveCommandInfos is passed back unchanged, so the caller decides what
			// a false result means.
			return ((Commands)b).SaveCommandInfos();
		}

		/// <summary>
		/// In DevExpress row filtering, the Visible value takes effect only when Handled is also
		/// true, so a caller hiding or showing a row sets both through azd and aze.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void azd(object b, bool c)
		{
			((RowFilterEventArgs)b).Visible = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void aze(object b, bool c)
		{
			((RowFilterEventArgs)b).Handled = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ayc(object b)
		{
			return ((RowCellCustomDrawEventArgs)b).RowHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayd(object b)
		{
			return ((RowCellCustomDrawEventArgs)b).Column;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aye(object b)
		{
			return ((GridControl)b).FocusedView;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle ayf(object b)
		{
			return ((CustomDrawEventArgs)b).Bounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayg(object b)
		{
			// ToLower uses the current culture, and a null string throws NullReferenceException.
			return ((string)b).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayh(object b)
		{
			return ((RowCellCustomDrawEventArgs)b).DisplayText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ayi(object b)
		{
			// Convert.ToInt16 turns a null string into 0, for example turns "7" into 7, throws
			// FormatException on non-numeric text and throws OverflowException outside -32768 to
			// 32767.
			return Convert.ToInt16((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColorIndex(object b, short c)
		{
			((vdColor)b).ColorIndex = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object bbm(object b, object c)
		{
			return ((AppearanceObject)b).GetForePen((GraphicsCache)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayj(object b)
		{
			return ((CustomDrawEventArgs)b).Cache;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayk(object b)
		{
			return ((CustomDrawEventArgs)b).Appearance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ayl(object b)
		{
			return ((AppearanceObject)b).Font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aym(object b)
		{
			return ((AppearanceObject)b).GetStringFormat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static SizeF MeasureText(object b, object c, object e, object f, int m)
		{
			// The int m is handed to CalcTextSize as its width argument.
			return ((GraphicsCache)b).CalcTextSize((string)c, (Font)e, (StringFormat)f, m);
		}

		/// <summary>
		/// The text is drawn inside rectangle f with the appearance's own font, colors and string
		/// format.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawText(object b, object c, object e, Rectangle f)
		{
			((AppearanceObject)b).DrawString((GraphicsCache)c, (string)e, f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ayn(object b)
		{
			// This reads RowHandle from CustomRowCellEventArgs, whereas ayc reads it from
			// RowCellCustomDrawEventArgs.
			return ((CustomRowCellEventArgs)b).RowHandle;
		}
	}
}
