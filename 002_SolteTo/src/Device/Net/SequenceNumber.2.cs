namespace SolteTo.Device.Net
{
    /// <summary>
    /// A way to access the sequence numbers as used by other UDP communication partners.
    /// </summary>
    public static class SequenceNumber
    {
        public const ushort InvalidSequenceNumber = 0;
        /// <summary>
        /// Starting at MaxValue makes the first call return 1.
        /// </summary>
        private static ushort _lastSequenceNumber = ushort.MaxValue;

        /// <summary>
        /// Get a linear increasing sequence number, wrapping back to 1.
        /// </summary>
        /// <returns>The next sequence number for use in network messages.</returns>
        public static ushort GetSequenceNumber()
        {
            // After 65535 the next value is 1, so 0 (InvalidSequenceNumber) is never handed out.
            // All callers in the process share this one counter.
            if (_lastSequenceNumber == ushort.MaxValue)
            {
                _lastSequenceNumber = 1;
            }
            else
            {
                _lastSequenceNumber++;
            }

            return (_lastSequenceNumber);
        }
    }
}
