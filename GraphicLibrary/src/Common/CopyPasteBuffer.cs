/*
 * Keeps one static slot of serialized card-object bytes plus their type. Assigning the bytes
 * invokes Changed with null sender and arguments.
 */
using System;

namespace Common
{
    /// <summary>
    /// Used to keep a serialized copy of card objects
    /// </summary>
    public class CopyPasteBuffer
    {
        public static EventHandler Changed;

        private static byte[] _ecardObjectBytes;
        public static byte[] EcardObjectBytes
        {
            get
            {
                return _ecardObjectBytes;
            }
            set
            {
                _ecardObjectBytes = value;
                if (Changed != null)
                    Changed(null, null);
            }
        }

        /// <summary>
        /// Setting this raises nothing, so Changed subscribers see whatever type was set before the
        /// bytes.
        /// </summary>
        public static Type EcardObjectType;
 
    }
}
