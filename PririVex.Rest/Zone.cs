/*
 * A zone a letter can be sent from: its id as text and its display name.
 */
namespace PririVex.Rest{
    public class Zone
    {
        public string ZonedId { get; set; }
        public string ZoneName { get; set; }
    }
}
