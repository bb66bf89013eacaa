/*
 * Stand-in for GNS (GNS.OWL), the notifier that forwards the page's messages: it keeps the last
 * message and its timeout.
 */
namespace GNS
{
    public class OWL
    {
        public string NewMsg { get; set; }
        public int NewTimeout { get; set; }
    }
}
