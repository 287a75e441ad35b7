namespace DialogExample
{
	public partial class Resource
	{
		public partial class Layout
		{
			// aapt resource value: 0x7f0b0001
			public const int dialog_example = 2131427329;
		}
	}
}
