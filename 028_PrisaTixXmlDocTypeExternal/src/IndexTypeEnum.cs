namespace PrisaTix.XmlDocTypeExternal
{
	/// <summary>
	/// 索引类型: the kind of value a field holds. Field.FieldType holds these numbers.
	/// </summary>
	public enum IndexTypeEnum
	{
		/// <summary>文本</summary>
		TextIndex = 0,
		/// <summary>数字</summary>
		NumberIndex = 1,
		/// <summary>日期</summary>
		DateIndex = 2,
		/// <summary>选项列表 (OptionValues)</summary>
		OptionIndex = 3
	}
}
