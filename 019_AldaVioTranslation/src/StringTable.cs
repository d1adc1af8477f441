using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Languages
{
	/// <summary>
	/// Metadata of the languages database's StringTable: the English key string, its English text,
	/// where it was called from and one text column per language. KeyString identifies a row.
	/// </summary>
	public class StringTableMetadata : esMetadata, IMetadata
	{
		public static readonly string[] ColumnNames =
		{
			"KeyString",
			"En",
			"CalledBy",
			"Fr",
			"Sp",
			"De",
			"Cs",
			"Ar",
			"Bg",
			"Ca",
			"Zh",
			"Da",
			"El",
			"Es",
			"Fi",
			"He",
			"Hu",
			"Is",
			"It",
			"Ja",
			"Ko",
			"Nl",
			"No",
			"Pl",
			"Pt",
			"Ro",
			"Ru",
			"Hr",
			"Sk",
			"Sq",
			"Sv",
			"Th",
			"Tr",
			"Ur",
			"Id",
			"Uk",
			"Be",
			"Sl",
			"Et",
			"Lv",
			"Lt",
			"Fa",
			"Vi",
			"Hy",
			"Az",
			"Eu",
			"Mk",
			"Af",
			"Ka",
			"Fo",
			"Hi",
			"Ms",
			"Kk",
			"Ky",
			"Sw",
			"Uz",
			"Tt",
			"Pa",
			"Gu",
			"Ta",
			"Te",
			"Kn",
			"Mr",
			"Sa",
			"Mn",
			"Gl",
			"Kok",
			"Syr",
			"Dv",
			"Iv",
			"Sr"
		};

		private static StringTableMetadata meta;

		protected StringTableMetadata()
		{
			this._columns = new esColumnMetadataCollection();
			for (int i = 0; i < ColumnNames.Length; i++)
			{
				esColumnMetadata c = new esColumnMetadata(ColumnNames[i], i, typeof(System.String), esSystemType.String);
				c.PropertyName = ColumnNames[i];
				c.IsInPrimaryKey = i == 0;
				c.IsNullable = i != 0;
				this._columns.Add(c);
			}
			foreach (string mapName in new string[] { "esDefault", "VISTADB" })
			{
				esProviderSpecificMetadata map = new esProviderSpecificMetadata();
				foreach (string name in ColumnNames)
					map.AddTypeMap(name, new esTypeMap("NText", "System.String"));
				map.Source = "StringTable";
				map.Destination = "StringTable";
				this._providerMetadataMaps[mapName] = map;
			}
		}

		public static StringTableMetadata Meta()
		{
			if (meta == null) meta = new StringTableMetadata();
			return meta;
		}
	}

	/// <summary>
	/// One row of StringTable; each property reads and writes its column.
	/// </summary>
	[Serializable]
	public class StringTable : esEntity
	{
		public StringTable() { }
		public StringTable(DataRow row) : base(row) { }

		protected override IMetadata Meta
		{
			get { return StringTableMetadata.Meta(); }
		}

		public string KeyString { get { return GetSystemString("KeyString"); } set { SetSystemString("KeyString", value); } }
		public string En { get { return GetSystemString("En"); } set { SetSystemString("En", value); } }
		public string CalledBy { get { return GetSystemString("CalledBy"); } set { SetSystemString("CalledBy", value); } }
		public string Fr { get { return GetSystemString("Fr"); } set { SetSystemString("Fr", value); } }
		public string Sp { get { return GetSystemString("Sp"); } set { SetSystemString("Sp", value); } }
		public string De { get { return GetSystemString("De"); } set { SetSystemString("De", value); } }
		public string Cs { get { return GetSystemString("Cs"); } set { SetSystemString("Cs", value); } }
		public string Ar { get { return GetSystemString("Ar"); } set { SetSystemString("Ar", value); } }
		public string Bg { get { return GetSystemString("Bg"); } set { SetSystemString("Bg", value); } }
		public string Ca { get { return GetSystemString("Ca"); } set { SetSystemString("Ca", value); } }
		public string Zh { get { return GetSystemString("Zh"); } set { SetSystemString("Zh", value); } }
		public string Da { get { return GetSystemString("Da"); } set { SetSystemString("Da", value); } }
		public string El { get { return GetSystemString("El"); } set { SetSystemString("El", value); } }
		public string Es { get { return GetSystemString("Es"); } set { SetSystemString("Es", value); } }
		public string Fi { get { return GetSystemString("Fi"); } set { SetSystemString("Fi", value); } }
		public string He { get { return GetSystemString("He"); } set { SetSystemString("He", value); } }
		public string Hu { get { return GetSystemString("Hu"); } set { SetSystemString("Hu", value); } }
		public string Is { get { return GetSystemString("Is"); } set { SetSystemString("Is", value); } }
		public string It { get { return GetSystemString("It"); } set { SetSystemString("It", value); } }
		public string Ja { get { return GetSystemString("Ja"); } set { SetSystemString("Ja", value); } }
		public string Ko { get { return GetSystemString("Ko"); } set { SetSystemString("Ko", value); } }
		public string Nl { get { return GetSystemString("Nl"); } set { SetSystemString("Nl", value); } }
		public string No { get { return GetSystemString("No"); } set { SetSystemString("No", value); } }
		public string Pl { get { return GetSystemString("Pl"); } set { SetSystemString("Pl", value); } }
		public string Pt { get { return GetSystemString("Pt"); } set { SetSystemString("Pt", value); } }
		public string Ro { get { return GetSystemString("Ro"); } set { SetSystemString("Ro", value); } }
		public string Ru { get { return GetSystemString("Ru"); } set { SetSystemString("Ru", value); } }
		public string Hr { get { return GetSystemString("Hr"); } set { SetSystemString("Hr", value); } }
		public string Sk { get { return GetSystemString("Sk"); } set { SetSystemString("Sk", value); } }
		public string Sq { get { return GetSystemString("Sq"); } set { SetSystemString("Sq", value); } }
		public string Sv { get { return GetSystemString("Sv"); } set { SetSystemString("Sv", value); } }
		public string Th { get { return GetSystemString("Th"); } set { SetSystemString("Th", value); } }
		public string Tr { get { return GetSystemString("Tr"); } set { SetSystemString("Tr", value); } }
		public string Ur { get { return GetSystemString("Ur"); } set { SetSystemString("Ur", value); } }
		public string Id { get { return GetSystemString("Id"); } set { SetSystemString("Id", value); } }
		public string Uk { get { return GetSystemString("Uk"); } set { SetSystemString("Uk", value); } }
		public string Be { get { return GetSystemString("Be"); } set { SetSystemString("Be", value); } }
		public string Sl { get { return GetSystemString("Sl"); } set { SetSystemString("Sl", value); } }
		public string Et { get { return GetSystemString("Et"); } set { SetSystemString("Et", value); } }
		public string Lv { get { return GetSystemString("Lv"); } set { SetSystemString("Lv", value); } }
		public string Lt { get { return GetSystemString("Lt"); } set { SetSystemString("Lt", value); } }
		public string Fa { get { return GetSystemString("Fa"); } set { SetSystemString("Fa", value); } }
		public string Vi { get { return GetSystemString("Vi"); } set { SetSystemString("Vi", value); } }
		public string Hy { get { return GetSystemString("Hy"); } set { SetSystemString("Hy", value); } }
		public string Az { get { return GetSystemString("Az"); } set { SetSystemString("Az", value); } }
		public string Eu { get { return GetSystemString("Eu"); } set { SetSystemString("Eu", value); } }
		public string Mk { get { return GetSystemString("Mk"); } set { SetSystemString("Mk", value); } }
		public string Af { get { return GetSystemString("Af"); } set { SetSystemString("Af", value); } }
		public string Ka { get { return GetSystemString("Ka"); } set { SetSystemString("Ka", value); } }
		public string Fo { get { return GetSystemString("Fo"); } set { SetSystemString("Fo", value); } }
		public string Hi { get { return GetSystemString("Hi"); } set { SetSystemString("Hi", value); } }
		public string Ms { get { return GetSystemString("Ms"); } set { SetSystemString("Ms", value); } }
		public string Kk { get { return GetSystemString("Kk"); } set { SetSystemString("Kk", value); } }
		public string Ky { get { return GetSystemString("Ky"); } set { SetSystemString("Ky", value); } }
		public string Sw { get { return GetSystemString("Sw"); } set { SetSystemString("Sw", value); } }
		public string Uz { get { return GetSystemString("Uz"); } set { SetSystemString("Uz", value); } }
		public string Tt { get { return GetSystemString("Tt"); } set { SetSystemString("Tt", value); } }
		public string Pa { get { return GetSystemString("Pa"); } set { SetSystemString("Pa", value); } }
		public string Gu { get { return GetSystemString("Gu"); } set { SetSystemString("Gu", value); } }
		public string Ta { get { return GetSystemString("Ta"); } set { SetSystemString("Ta", value); } }
		public string Te { get { return GetSystemString("Te"); } set { SetSystemString("Te", value); } }
		public string Kn { get { return GetSystemString("Kn"); } set { SetSystemString("Kn", value); } }
		public string Mr { get { return GetSystemString("Mr"); } set { SetSystemString("Mr", value); } }
		public string Sa { get { return GetSystemString("Sa"); } set { SetSystemString("Sa", value); } }
		public string Mn { get { return GetSystemString("Mn"); } set { SetSystemString("Mn", value); } }
		public string Gl { get { return GetSystemString("Gl"); } set { SetSystemString("Gl", value); } }
		public string Kok { get { return GetSystemString("Kok"); } set { SetSystemString("Kok", value); } }
		public string Syr { get { return GetSystemString("Syr"); } set { SetSystemString("Syr", value); } }
		public string Dv { get { return GetSystemString("Dv"); } set { SetSystemString("Dv", value); } }
		public string Iv { get { return GetSystemString("Iv"); } set { SetSystemString("Iv", value); } }
		public string Sr { get { return GetSystemString("Sr"); } set { SetSystemString("Sr", value); } }
	}

	/// <summary>
	/// All rows of StringTable, bindable to the translation grid.
	/// </summary>
	[Serializable]
	public class StringTableCollection : esEntityCollection
	{
		protected override IMetadata Meta
		{
			get { return StringTableMetadata.Meta(); }
		}

		public override Type GetEntityType()
		{
			return typeof(StringTable);
		}

		protected override string GetCollectionName()
		{
			return "StringTableCollection";
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new StringTable(row);
		}

		protected override esEntity CreateEntity()
		{
			return new StringTable();
		}
	}
}
