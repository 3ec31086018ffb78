// Stands in for SeriousBit.Licensing.SerialsManager, the serial-number licence library the card
// editor checks its registration with. This stand-in accepts no serial: IsValid always refuses, so
// the card editor always stays a trial copy.
namespace SeriousBit.Licensing
{
    public class SerialsManager
    {
        public SerialsManager(string developerName, string developerSerial)
        {
        }

        public string PublicKey { get; set; }

        /// <summary>
        /// The licence check: no serial is ever accepted.
        /// </summary>
        public bool IsValid(string serial)
        {
            return false;
        }

        /// <summary>
        /// The id number a serial starts with (its first group before a '-'), or 0 when it has none.
        /// </summary>
        public int GetID(string serial)
        {
            int id;
            int.TryParse((serial ?? "").Split('-')[0], out id);
            return id;
        }
    }
}
