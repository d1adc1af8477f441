/*
 * Fills a VectorDraw document with a fixed set of text styles, layers, selection sets and blocks
 * when they are missing. EnsureAldaVioDefaults is the single entry point: it reads every name from
 * StringProtection.StringTable and passes each pair to a small helper, which looks the item up and
 * adds it only if the lookup returns null. Blocks are loaded from files under a folder the caller
 * supplies, and that folder string goes straight into each file path. The steps run in a fixed
 * order and share only the document, so an exception in one step leaves every later step undone.
 */
using System.Runtime.CompilerServices;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using System.Windows.Forms;
using VectorDraw.Professional.vdCollections;

namespace AldaVio
{
	/// <summary>
	/// Holds only static methods and keeps no state of its own; each call changes the vdDocument
	/// passed in, in place.
	/// </summary>
	public class ValidateDwg
	{
		/// <summary>
		/// Adds the defaults in four groups, in this order: text styles, layers, selection sets,
		/// then blocks. If StringTable.IsIntact(1056) returns false, the method returns before
		/// touching the document. NoInlining keeps the JIT from merging this method into its
		/// callers. A second run adds no more styles, layers or blocks once the looked-up names
		/// exist, but the selection group does no lookup first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] 
		public static void EnsureAldaVioDefaults(vdDocument Doc, string CommonBlocksPath)
		{
			if (!StringProtection.StringTable.IsIntact(1056))
				return;

			// Text styles
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(202910),
				StringProtection.StringTable.Get(202930));
			// Each pair gives the name to search for first and the name to add second. They are
			// separate table entries, so the add is skipped only when the first name is found,
			// whatever the second one holds.
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(202950),
				StringProtection.StringTable.Get(202968));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(202986),
				StringProtection.StringTable.Get(203004));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203022),
				StringProtection.StringTable.Get(203050));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203078),
				StringProtection.StringTable.Get(203112));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203146),
				StringProtection.StringTable.Get(203162));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203178),
				StringProtection.StringTable.Get(203202));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203226),
				StringProtection.StringTable.Get(203250));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203274),
				StringProtection.StringTable.Get(203294));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203314),
				StringProtection.StringTable.Get(203340));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203366),
				StringProtection.StringTable.Get(203394));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203422),
				StringProtection.StringTable.Get(203442));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203462),
				StringProtection.StringTable.Get(203482));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203502),
				StringProtection.StringTable.Get(203522));
			EnsureTextStyle(Doc, StringProtection.StringTable.Get(203542),
				StringProtection.StringTable.Get(203562));

			// Layers
			EnsureLayer(Doc, StringProtection.StringTable.Get(203582),
				StringProtection.StringTable.Get(203596));
			// Layers follow the same find-then-add rule through EnsureLayer, one pair per call, in
			// the order listed.
			EnsureLayer(Doc, StringProtection.StringTable.Get(203610),
				StringProtection.StringTable.Get(203626));
			EnsureLayer(Doc, StringProtection.StringTable.Get(203642),
				StringProtection.StringTable.Get(203662));
			EnsureLayer(Doc, StringProtection.StringTable.Get(203682),
				StringProtection.StringTable.Get(203706));
			EnsureLayer(Doc, StringProtection.StringTable.Get(203730),
				StringProtection.StringTable.Get(203752));
			EnsureLayer(Doc, StringProtection.StringTable.Get(203774),
				StringProtection.StringTable.Get(203794));
			EnsureLayer(Doc, StringProtection.StringTable.Get(203814),
				StringProtection.StringTable.Get(203842));
			EnsureLayer(Doc, StringProtection.StringTable.Get(203870),
				StringProtection.StringTable.Get(203888));
			EnsureLayer(Doc, StringProtection.StringTable.Get(203906),
				StringProtection.StringTable.Get(203926));
			EnsureLayer(Doc, StringProtection.StringTable.Get(203946),
				StringProtection.StringTable.Get(203966));
			EnsureLayer(Doc, StringProtection.StringTable.Get(203986),
				StringProtection.StringTable.Get(204006));
			EnsureLayer(Doc, StringProtection.StringTable.Get(204026),
				StringProtection.StringTable.Get(204046));
			EnsureLayer(Doc, StringProtection.StringTable.Get(204066),
				StringProtection.StringTable.Get(204086));

			// Selection sets
			Doc.Selections.Add(StringProtection.StringTable.Get(204106));
			// These four selection sets are added with no lookup first, so every call of
			// EnsureAldaVioDefaults adds them again. What the collection does with a name it
			// already holds is left to VectorDraw.
			Doc.Selections.Add(StringProtection.StringTable.Get(204120));
			Doc.Selections.Add(StringProtection.StringTable.Get(204140));
			Doc.Selections.Add(StringProtection.StringTable.Get(204164));

			// Blocks loaded from the common block library
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(204186),
				StringProtection.StringTable.Get(204210));
			// Each block call pairs a block name to find with a file name to load, and every file
			// is read from under the same CommonBlocksPath.
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(204308),
				StringProtection.StringTable.Get(204330));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(204426),
				StringProtection.StringTable.Get(204448));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(204544),
				StringProtection.StringTable.Get(204568));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(204666),
				StringProtection.StringTable.Get(204688));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(204784),
				StringProtection.StringTable.Get(204806));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(204902),
				StringProtection.StringTable.Get(204926));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(205024),
				StringProtection.StringTable.Get(205046));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(205142),
				StringProtection.StringTable.Get(205164));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(205260),
				StringProtection.StringTable.Get(205274));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(205362),
				StringProtection.StringTable.Get(205376));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(205464),
				StringProtection.StringTable.Get(205486));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(205582),
				StringProtection.StringTable.Get(205604));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(205700),
				StringProtection.StringTable.Get(205716));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(205806),
				StringProtection.StringTable.Get(205822));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(205912),
				StringProtection.StringTable.Get(205932));
			EnsureBlock(Doc, CommonBlocksPath, StringProtection.StringTable.Get(206026),
				StringProtection.StringTable.Get(206046));
		}

		/// <summary>
		/// Looks up FindName in the document's text style table and adds a style named AddName only
		/// when the lookup returns null. The new style gets whatever default settings
		/// TextStyles.Add gives it.
		/// </summary>
		private static void EnsureTextStyle(vdDocument Doc, string FindName, string AddName)
		{
			vdTextstyle Ts = Doc.TextStyles.FindName(FindName);
			if (Ts == null)
				Doc.TextStyles.Add(AddName);
		}

		private static void EnsureLayer(vdDocument Doc, string FindName, string AddName)
		{
			// Same rule as EnsureTextStyle, applied to the layer table. A layer that is found is
			// left unchanged, even if its properties differ from what the caller expects.
			vdLayer La = Doc.Layers.FindName(FindName);
			if (La == null)
				Doc.Layers.Add(AddName);
		}

		private static void EnsureBlock(vdDocument Doc, string CommonBlocksPath, string FindName, string FileName)
		{
			// The lookup is by block name, not by file, so a block already in the document under
			// FindName means the file is never read.
			vdBlock B = Doc.Blocks.FindName(FindName);
			// The path is joined by plain string concatenation, so CommonBlocksPath must already
			// end with a directory separator. For example, "lib\" + "sym" gives "lib\sym", but
			// "lib" + "sym" gives "libsym". Any error from reading the file is not caught here,
			// and it stops the blocks that come after it in EnsureAldaVioDefaults.
			if (B == null)
				Doc.Blocks.AddFromFile(CommonBlocksPath + FileName, false);
		}
	}
}
