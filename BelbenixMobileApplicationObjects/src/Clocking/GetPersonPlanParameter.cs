/*
 * Asks for a person's plan by person code and numeric code type.
 */
namespace Belbenix.Mobile.ApplicationObjects.Clocking
{
    public class GetPersonPlanParameter
    {
        public string PersonCode { get; set; }
        public int CodeType { get; set; }
    }
}
