namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	/// <summary>
	/// 字段条件: how an index condition rule compares a field's content with its option values.
	/// The ordered comparisons apply to number and date fields only.
	/// </summary>
	public enum FieldCondition
	{
		/// <summary>包含</summary>
		Contain = 0,
		/// <summary>等于</summary>
		Equal = 1,
		/// <summary>开始于</summary>
		StartWith = 2,
		/// <summary>结束于</summary>
		EndWith = 3,
		/// <summary>大于</summary>
		GreaterThan = 4,
		/// <summary>小于</summary>
		LessThan = 5,
		/// <summary>大于等于</summary>
		EqualOrGreater = 6,
		/// <summary>小于等于</summary>
		EqualOrLess = 7
	}
}
