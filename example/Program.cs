/*
 * Decodes hex arguments into a packet and prints each fixed-size record's timestamp, duration and
 * status.
 */
using System;
using System.Linq;
using UVCleanAudit;

class Program
{
    static void Main(string[] Args)
    {
        byte[] Packet = Args.Select(Hex => Convert.ToByte(Hex, 16)).ToArray();
        // Stops at the packet end or after MaxRecordsPerPacket records.
        for (int Index = 0; Index < Packet.Length && Index < AuditRecord.RecordInBufferSize * AuditRecord.MaxRecordsPerPacket; Index += AuditRecord.RecordInBufferSize)
        {
            AuditRecord Record = new AuditRecord(ref Packet, Index);
            Console.WriteLine($"{Record.Timestamp:s} {Record.Duration} {Record.Status}");
        }
    }
}
