/*
 * Decodes one audit record from a 9-byte slice of a buffer, falling back to a DataError record
 * stamped with the current time when any byte is invalid.
 */
using System;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace UVCleanAudit
{
    public class AuditRecord
    {
        /// <summary>
        /// Matches the nine bytes, index through index+8, that the parsing constructor reads.
        /// </summary>
        public const byte RecordInBufferSize = 9;
        public const byte MaxRecordsPerPacket = 6;

        public enum RecordStatus { Unitialized, Pending, Completed, Interrupted, BulbFailure, DataError };

        public DateTime Timestamp;
        public UInt16 Duration;
        public RecordStatus Status;

        public AuditRecord()
        {
            Timestamp = DateTime.Now;
            Duration = 0;
            Status = RecordStatus.Unitialized;
        }

        public AuditRecord(ref byte[] RecordBuffer, int index)// parse audit from byte array
        {
            try
            {
                // Bytes run seconds, minutes, hours, day, month, then year after 2000; an
                // impossible date such as month 0 throws and lands in the catch.
                Timestamp = new DateTime(2000 + RecordBuffer[index + 5], RecordBuffer[index + 4], RecordBuffer[index + 3],
                    RecordBuffer[index + 2], RecordBuffer[index + 1], RecordBuffer[index]);
                // Little-endian: byte 6 is low and byte 7 high, so 0x2C then 0x01 gives 300.
                Duration = (UInt16)(RecordBuffer[index + 7] << 8);
                Duration += RecordBuffer[index + 6];
                // A status byte that names no RecordStatus throws too, and lands in the catch.
                Status = (RecordStatus)RecordBuffer[index + 8];
                if (!Enum.IsDefined(typeof(RecordStatus), Status))
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
            catch
            {
                // A buffer too short to hold index+8 also ends up here.
                Timestamp = DateTime.Now;
                Duration = 0;
                Status = RecordStatus.DataError;
            }
        }


    }
}
