namespace DataBuilder
{
	/// <summary>
	/// What the right panel shows for the selected tree node.
	/// </summary>
	public enum TypeOfInfo
	{
		None, Database, SQL, Data, ViewData,
		Table, Tables, Column, Columns, Index, Indexes, Constraint, Constraints, ForeighKeys,
		Relationship, Relationships, View, Views, ViewColumn, ViewColumns,
		Assembly, Assemblies, ClrProc, ClrProcs, Trigger, Triggers,
		StoredProc, StoredProcs, StoredProcParam, StoredProcParams, Udf, Udfs, Programmability
	}

	public enum IndexType { Sql, Fts }

	/// <summary>
	/// Checks an expression against a table; false when it is invalid.
	/// </summary>
	public delegate bool TestSQLExpressionDelegate(string expression);
}
