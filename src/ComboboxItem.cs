namespace MyDuneVideo
{
	/// <summary>
	/// Description résumée de ComboboxItem.
	/// </summary>
	public class ComboboxItem
	{
		public string Text { get; set; }
		public object Value { get; set; }

		/// <summary>
		/// The ComboBox shows ToString, so users see Text while Value carries the data.
		/// </summary>
		public override string ToString()
		{
			return Text;
		}
	}
}
