namespace Belbenix.Mobile.DomainObjects
{
	/// <summary>
	/// A message from the web service that explains the outcome of a call, such as why a save was
	/// refused.
	/// </summary>
	public class Message
	{
		public string Text { get; set; }
	}
}
