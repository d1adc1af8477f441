/*
 * Stores and reads a fixed set of named extended properties on VectorDraw figures. SetWCXD writes
 * nine string entries in one pass, and the per-field getters and setters later find them by name;
 * several of them then read or write by position instead. Every getter returns an empty string
 * when the figure is null, has no properties or lacks the name it looks up, and every setter
 * returns false in those cases. The positional accessors depend on the entries sitting in
 * SetWCXD's insertion order from index 0, so SetWCXD must run on a figure that has no other
 * properties. All members share the small internal wrappers at the end of the class.
 */
using System;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{

	public class modXData
	{
		private const string ModuleName = "modXData";

		/// <summary>
		/// Groups one figure's extended-data strings as public fields; being a struct, each copy is
		/// independent of the static m_XDBuf.
		/// </summary>
		public struct XDBuf
		{
			public string EquipType;

			public string DB_Ref_1;

			public string DB_Ref_2;

			public string DB_Ref_3;

			public string DB_Ref_4;

			public string Assoc;

			public string SRC;

			public string DST;

			public string CloseSet;
		}

		public static modXData.XDBuf m_XDBuf;

		/// <summary>
		/// Returns without writing anything when the figure already has a DB_Ref_4 entry, so a
		/// repeated call adds no duplicates. Otherwise it appends nine entries; on an empty
		/// collection that puts DB_Ref_5 at 0, DB_Ref_1 to DB_Ref_4 at 1 to 4, Assoc at 5, SRC at
		/// 6, DST at 7 and Version at 8. Null arguments are stored as empty strings.
		/// </summary>
		public static void SetWCXD(vdFigure Ent, string Entity_Type, string DB_Ref_1, string DB_Ref_2, string DB_Ref_3, string DB_Ref_4, string Assoc, string SRC, string DST, string Version)
		{
			vdXProperty vdXProperty;
			if (modXData.GetCount(modXData.GetXProperties(Ent)) != 0)
			{
				if (modXData.FindProperty(Ent.XProperties, "DB_Ref_4") != null)
				{
					return;
				}
			}
			// The entity type is stored under the name DB_Ref_5, which GetWCEntity_Type,
			// GetWCCloseSet and SetWCDB_REF_1 look up.
			vdXProperty = Ent.XProperties.Add("DB_Ref_5");
			modXData.SetPropValue(vdXProperty, (Entity_Type == null ? string.Empty : Entity_Type));
			vdXProperty = Ent.XProperties.Add("DB_Ref_1");
			modXData.SetPropValue(vdXProperty, (DB_Ref_1 == null ? string.Empty : DB_Ref_1));
			vdXProperty = Ent.XProperties.Add("DB_Ref_2");
			modXData.SetPropValue(vdXProperty, (DB_Ref_2 == null ? string.Empty : DB_Ref_2));
			vdXProperty = modXData.GetXProperties(Ent).Add("DB_Ref_3");
			modXData.SetPropValue(vdXProperty, (DB_Ref_3 == null ? string.Empty : DB_Ref_3));
			vdXProperty = modXData.GetXProperties(Ent).Add("DB_Ref_4");
			modXData.SetPropValue(vdXProperty, (DB_Ref_4 == null ? string.Empty : DB_Ref_4));
			vdXProperty = Ent.XProperties.Add("Assoc");
			modXData.SetPropValue(vdXProperty, (Assoc == null ? string.Empty : Assoc));
			vdXProperty = modXData.GetXProperties(Ent).Add("SRC");
			modXData.SetPropValue(vdXProperty, (SRC == null ? string.Empty : SRC));
			vdXProperty = modXData.GetXProperties(Ent).Add("DST");
			modXData.SetPropValue(vdXProperty, (DST == null ? string.Empty : DST));
			vdXProperty = modXData.GetXProperties(Ent).Add("Version");
			modXData.SetPropValue(vdXProperty, (Version == null ? string.Empty : Version));
		}

		/// <summary>
		/// Separates an entry whose value is null, which returns null, from a missing entry, an
		/// empty collection or a null figure, which each return an empty string.
		/// </summary>
		public static string GetWCEntity_Type(vdFigure Ent)
		{
			string str;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (modXData.GetCount(modXData.GetXProperties(Ent)) != 0)
				{
					item = modXData.FindProperty(Ent.XProperties, "DB_Ref_5");
					if (item == null)
					{
						str = "";
						return str;
					}
					else if (item.PropValue == null)
					{
						return null;
					}
					return modXData.GetPropValue(item).ToString();
				}
				else
				{
					str = "";
					return str;
				}
			}
			else
			{
				str = "";
				return str;
			}
		}

		/// <summary>
		/// Finds DB_Ref_1 by name and follows the same null rules as GetWCEntity_Type.
		/// </summary>
		public static string GetWCDB_REF_1(vdFigure Ent)
		{
			string empty;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (Ent.XProperties.Count != 0)
				{
					item = Ent.XProperties.FindName("DB_Ref_1");
					if (item == null)
					{
						empty = "";
					}
					else if (item.PropValue == null)
					{
						return null;
					}
					else
					{
						empty = modXData.GetPropValue(item).ToString();
					}
				}
				else
				{
					empty = "";
				}
			}
			else
			{
				empty = "";
			}
			return empty;
		}

		public static string GetWCDB_REF_2(vdFigure Ent)
		{
			string str;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (modXData.GetCount(Ent.XProperties) == 0)
				{
					str = "";
					return str;
				}
				else
				{
					item = modXData.GetXProperties(Ent).FindName("DB_Ref_2");
					if (item != null)
					{
						// The name lookup only confirms DB_Ref_2 exists; the value itself is read
						// from index 2, which is DB_Ref_2 only under SetWCXD's layout.
						str = modXData.GetPropValue(modXData.GetPropertyAt(Ent.XProperties, 2)).ToString();
						return str;
					}
					else
					{
						str = "";
					}
				}
			}
			else
			{
				str = "";
				return str;
			}
			return str;
		}

		public static string GetWCDB_REF_3(vdFigure Ent)
		{
			string empty;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (modXData.GetCount(Ent.XProperties) != 0)
				{
					item = modXData.FindProperty(modXData.GetXProperties(Ent), "DB_Ref_3");
					if (item != null)
					{
						// Reads position 3 rather than the entry just found, relying on the
						// SetWCXD layout where DB_Ref_3 sits at index 3.
						empty = (modXData.GetPropertyAt(Ent.XProperties, 3).PropValue).ToString();
					}
					else
					{
						empty = "";
					}
				}
				else
				{
					empty = "";
				}
			}
			else
			{
				empty = "";
			}
			return empty;
		}

		public static string GetWCDB_REF_4(vdFigure Ent)
		{
			string empty;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (modXData.GetCount(Ent.XProperties) != 0)
				{
					item = modXData.GetXProperties(Ent).FindName("DB_Ref_4");
					if (item == null)
					{
						empty = "";
					}
					else
					{
						// Unlike the DB_Ref_2 and DB_Ref_3 getters, this reads the value from the
						// entry found by name, so its position does not matter.
						empty = modXData.GetPropValue(item).ToString();
					}
				}
				else
				{
					empty = "";
				}
			}
			else
			{
				empty = "";
			}
			return empty;
		}

		public static string GetWCASSOC(vdFigure Ent)
		{
			string empty;
			vdXProperty item;
			if (Ent != null)
			{
				if (modXData.GetCount(Ent.XProperties) != 0)
				{
					item = modXData.FindProperty(Ent.XProperties, "Assoc");
					if (item == null)
					{
						empty = "";
					}
					else
					{
						// Assoc is read from index 5, its position in the SetWCXD layout.
						empty = (modXData.GetPropertyAt(Ent.XProperties, 5).PropValue).ToString();
					}
				}
				else
				{
					empty = "";
				}
			}
			else
			{
				empty = "";
			}
			return empty;
		}

		public static string GetWCSRC(vdFigure Ent)
		{
			string empty;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (Ent.XProperties.Count != 0)
				{
					item = modXData.GetXProperties(Ent).FindName("SRC");
					if (item == null)
					{
						empty = "";
					}
					else
					{
						// SRC is read from index 6, its position in the SetWCXD layout.
						empty = (modXData.GetPropertyAt(Ent.XProperties, 6).PropValue).ToString();
					}
				}
				else
				{
					empty = "";
				}
			}
			else
			{
				empty = "";
			}
			return empty;
		}

		public static string GetWCDST(vdFigure Ent)
		{
			string str;
			vdXProperty b = null;
			if (Ent != null)
			{
				if (modXData.GetCount(modXData.GetXProperties(Ent)) == 0)
				{
					str = "";
					return str;
				}
				b = modXData.FindProperty(modXData.GetXProperties(Ent), "DST");
				if (b == null)
				{
					str = "";
				}
				else
				{
					// DST is read from index 7, its position in the SetWCXD layout.
					str = modXData.GetPropValue(modXData.GetPropertyAt(modXData.GetXProperties(Ent), 7)).ToString();
				}
			}
			else
			{
				str = "";
			}
			return str;
		}

		/// <summary>
		/// Uses DB_Ref_5 only as a presence check and returns null when its value is null.
		/// Otherwise it takes the last entry in the collection, whatever its name.
		/// </summary>
		public static string GetWCCloseSet(vdFigure Ent)
		{
			string str;
			vdXProperty b = null;
			if (Ent != null)
			{
				if (modXData.GetCount(Ent.XProperties) != 0)
				{
					b = modXData.FindProperty(Ent.XProperties, "DB_Ref_5");
					if (b != null)
					{
						if (b.PropValue == null)
						{
							return null;
						}
						else
						{
							// Right after SetWCXD on an empty collection, Count is 9, so index 8,
							// the Version entry, is upper-cased and returned.
							str = modXData.ToUpper((modXData.GetPropertyAt(Ent.XProperties, modXData.GetCount(Ent.XProperties) - 1).PropValue).ToString());
							return str;
						}
					}
					else
					{
						str = "";
						return str;
					}
				}
				else
				{
					str = "";
					return str;
				}
			}
			else
			{
				str = "";
				return str;
			}
		}

		/// <summary>
		/// Requires DB_Ref_5 as a sign that SetWCXD has run, then writes DB_Ref_1 by name. This is
		/// the only setter that calls Update on the figure after writing.
		/// </summary>
		public static bool SetWCDB_REF_1(vdFigure Ent, string Value)
		{
			bool flag;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (modXData.GetCount(modXData.GetXProperties(Ent)) != 0)
				{
					item = modXData.FindProperty(modXData.GetXProperties(Ent), "DB_Ref_5");
					if (item == null)
					{
						flag = false;
					}
					else
					{
						item = (((vdPrimary)Ent).XProperties.FindName("DB_Ref_1"));
						if (item == null)
						{
							return false;
						}
						item.PropValue = Value;
						((vdPrimary)Ent).Update();
						flag = true;
					}
				}
				else
				{
					flag = false;
				}
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public static bool SetWCDB_REF_2(vdFigure Ent, string Value)
		{
			bool flag;
			vdXProperty item = null;
			if (Ent == null)
			{
				flag = false;
			}
			else if (modXData.GetCount(modXData.GetXProperties(Ent)) != 0)
			{
				item = ((vdPrimary)Ent).XProperties.FindName("DB_Ref_2");
				if (item == null)
				{
					flag = false;
				}
				else
				{
					// The name check guards the write, but the value goes to index 2, so the
					// result matches DB_Ref_2 only under the SetWCXD layout.
					modXData.SetPropValue(modXData.GetPropertyAt(((vdPrimary)Ent).XProperties, 2), Value);
					flag = true;
				}
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public static bool SetWCDB_REF_3(vdFigure Ent, string Value)
		{
			bool flag;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (modXData.GetCount(modXData.GetXProperties(Ent)) == 0)
				{
					flag = false;
				}
				else
				{
					item = modXData.FindProperty(modXData.GetXProperties(Ent), "DB_Ref_3");
					if (item != null)
					{
						// Writes through the indexer at position 3 rather than to the entry found
						// by name.
						Ent.XProperties[3].PropValue = Value;
						flag = true;
					}
					else
					{
						flag = false;
					}
				}
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Returns false and adds nothing when DB_Ref_4 is missing. When it exists, the second
		/// lookup finds the same entry and the value is written by name.
		/// </summary>
		public static bool SetWCDB_REF_4(vdFigure Ent, string Value)
		{
			bool flag;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (modXData.GetCount(modXData.GetXProperties(Ent)) != 0)
				{
					item = modXData.FindProperty(Ent.XProperties, "DB_Ref_4");
					if (item == null)
					{
						flag = false;
					}
					else
					{
						item = modXData.FindProperty(modXData.GetXProperties(Ent), "DB_Ref_4");
						if (item == null)
						{
							item = modXData.GetXProperties(Ent).Add("DB_Ref_4");
						}
						modXData.SetPropValue(item, Value);
						flag = true;
					}
				}
				else
				{
					flag = false;
				}
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Same pattern as SetWCDB_REF_4: returns false when Assoc is absent, otherwise writes it
		/// by name.
		/// </summary>
		public static bool SetWCASSOC(vdFigure Ent, string Value)
		{
			bool flag;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (Ent.XProperties.Count == 0)
				{
					flag = false;
				}
				else
				{
					item = modXData.GetXProperties(Ent).FindName("Assoc");
					if (item == null)
					{
						flag = false;
					}
					else
					{
						item = modXData.GetXProperties(Ent).FindName("Assoc");
						if (item == null)
						{
							item = modXData.AddProperty(modXData.GetXProperties(Ent), "Assoc");
						}
						item.PropValue = Value;
						flag = true;
					}
				}
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Same pattern for SRC: returns false when absent, otherwise writes it by name.
		/// </summary>
		public static bool SetWCSRC(vdFigure Ent, string Value)
		{
			bool flag;
			vdXProperty item = null;
			if (Ent != null)
			{
				if (modXData.GetCount(((vdPrimary)Ent).XProperties) != 0)
				{
					item = modXData.GetXProperties(Ent).FindName("SRC");
					if (item == null)
					{
						flag = false;
					}
					else
					{
						item = modXData.FindProperty(modXData.GetXProperties(Ent), "SRC");
						if (item == null)
						{
							item = modXData.GetXProperties(Ent).Add("SRC");
						}
						modXData.SetPropValue(item, Value);
						flag = true;
					}
				}
				else
				{
					flag = false;
				}
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Same pattern for DST: returns false when absent, otherwise writes it by name.
		/// </summary>
		public static bool SetWCDST(vdFigure Ent, string Value)
		{
			bool flag;
			vdXProperty b = null;
			if (Ent != null)
			{
				if (modXData.GetCount(modXData.GetXProperties(Ent)) != 0)
				{
					b = modXData.FindProperty(((vdPrimary)Ent).XProperties, "DST");
					if (b == null)
					{
						flag = false;
					}
					else
					{
						b = modXData.FindProperty(modXData.GetXProperties(Ent), "DST");
						if (b == null)
						{
							b = modXData.AddProperty(modXData.GetXProperties(Ent), "DST");
						}
						modXData.SetPropValue(b, Value);
						flag = true;
					}
				}
				else
				{
					flag = false;
				}
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Thin wrappers over the property collection that the getters and setters above use
		/// interchangeably with direct member access.
		/// </summary>
		internal static vdXProperties GetXProperties(vdPrimary figure)
		{
			return figure.XProperties;
		}

		internal static int GetCount(vdXProperties properties)
		{
			return properties.Count;
		}

		internal static vdXProperty FindProperty(vdXProperties properties, string name)
		{
			return properties.FindName(name);
		}

		internal static vdXProperty AddProperty(vdXProperties properties, string name)
		{
			return properties.Add(name);
		}

		internal static void SetPropValue(vdXProperty property, object value)
		{
			property.PropValue = value;
		}

		internal static object GetPropValue(vdXProperty property)
		{
			return property.PropValue;
		}

		/// <summary>
		/// Positional access backs the getters and setters that assume the SetWCXD layout.
		/// </summary>
		internal static vdXProperty GetPropertyAt(vdXProperties properties, int index)
		{
			return properties[index];
		}

		/// <summary>
		/// string.ToUpper applies the current culture's casing rules.
		/// </summary>
		internal static string ToUpper(string value)
		{
			return value.ToUpper();
		}
	}
}
