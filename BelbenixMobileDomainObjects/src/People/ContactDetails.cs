/*
 * Holds a person's contact channels as plain strings: phones with a separate work extension,
 * several emails, fax, pager and messaging names. No format is checked here, so any text, empty or
 * null, can be stored.
 */
namespace Belbenix.Mobile.DomainObjects.People
{
	public class ContactDetails
	{
		public string AlternateEmail { get; set; }

		public string ExternalEmail { get; set; }

		public string Fax { get; set; }

		public string HomePhone { get; set; }

		public string InternalEmail { get; set; }

		public string Messenger { get; set; }

		public string MobilePhone { get; set; }

		public string OtherPhone { get; set; }

		public string Pager { get; set; }

		public string SkypeName { get; set; }

		public string WorkPhone { get; set; }

		public string WorkPhoneExt { get; set; }

		public string PersonalMobileNumber { get; set; }
	}
}
