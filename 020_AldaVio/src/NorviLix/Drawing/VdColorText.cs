/*
 * Converts VectorDraw vdColor values to and from text. ToText writes the library's own text for
 * layer, block or foreground colors, and otherwise wraps the red, green and blue bytes between
 * string-table pieces. FromText reads text back as an RGB triple when it holds a comma, else as a
 * string-table keyword, else as a short color index, and returns null for anything else.
 */
namespace NorviLix.Drawing {
	internal partial class VdColorText {
		public static System.Text.StringBuilder ToText(VectorDraw.Professional.vdObjects.vdColor color) {
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			// These colors carry no RGB value of their own, so the library's own text stands for
			// them.
			if (color.ByLayer || color.ByBlock || color.IsForGround) {
				text.Append(color.ToString());
				return text;
			}
			text.Append(StringProtection.StringTable.Get(127280));
			text.Append(color.Red.ToString());
			text.Append(StringProtection.StringTable.Get(127286));
			text.Append(color.Green.ToString());
			text.Append(StringProtection.StringTable.Get(127292));
			text.Append(color.Blue.ToString());
			text.Append(StringProtection.StringTable.Get(127298));
			return text;
		}

		public static VectorDraw.Professional.vdObjects.vdColor FromText(string value) {
			VectorDraw.Professional.vdObjects.vdColor color;
			// Null or empty text yields a by-layer color.
			if (string.IsNullOrEmpty(value)) {
				color = new VectorDraw.Professional.vdObjects.vdColor();
				color.ByLayer = true;
				return color;
			}
			if (System.Linq.Enumerable.Contains<char>(value, ',')) {
				// Two string-table pieces are stripped before splitting, and parts 0 to 2 must
				// exist; a part outside 0–255, such as "300", makes Convert.ToByte throw.
				string cleaned = value.Replace(StringProtection.StringTable.Get(127304), "").Replace(StringProtection.StringTable.Get(127310), "");
				string[] parts = cleaned.Split(new char[] { ',' });
				color = new VectorDraw.Professional.vdObjects.vdColor();
				color.Red = System.Convert.ToByte(parts[0]);
				color.Green = System.Convert.ToByte(parts[1]);
				color.Blue = System.Convert.ToByte(parts[2]);
				return color;
			}
			// Lowercasing makes the keyword matches case-insensitive.
			string lower = value.ToLower();
			if (lower == StringProtection.StringTable.Get(127316)
				|| lower.StartsWith(StringProtection.StringTable.Get(127334))) {
				color = new VectorDraw.Professional.vdObjects.vdColor();
				color.ByLayer = true;
				return color;
			}
			if (lower == StringProtection.StringTable.Get(127346)) {
				color = new VectorDraw.Professional.vdObjects.vdColor();
				color.ByBlock = true;
				return color;
			}
			if (lower == StringProtection.StringTable.Get(127364)) {
				return new VectorDraw.Professional.vdObjects.vdColor();
			}
			if (!NorviLix.Common.ValueHelper.IsNumeric(value)) {
				return null;
			}
			short index;
			// Text outside the short range, such as "40000", fails here and yields null.
			if (!short.TryParse(value, out index)) {
				return null;
			}
			color = new VectorDraw.Professional.vdObjects.vdColor();
			color.ColorIndex = index;
			return color;
		}

		public VdColorText() {
			// cpr has an empty body, so construction does no further work.
			cpr(this);
		}

		/// <summary>
		/// Proxy of the base (object) constructor call; object's constructor does no work.
		/// </summary>
		internal static void cpr(object b) {
		}
	}
}
