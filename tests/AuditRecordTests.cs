/*
 * Checks AuditRecord decoding at an offset, and that a bad month, short buffer or unknown status
 * each yield a DataError record.
 */
using System;
using UVCleanAudit;
using Xunit;

public class AuditRecordTests
{
    [Fact]
    public void ParsesRecordAtIndex()
    {
        // From index 1: seconds 5, minutes 4, hour 3, day 2, month 1, year 24, then 0x2C,0x01
        // little-endian gives 300, and 2 is Completed.
        byte[] Packet = { 7, 5, 4, 3, 2, 1, 24, 0x2C, 0x01, 2 };
        AuditRecord Record = new AuditRecord(ref Packet, 1);
        Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), Record.Timestamp);
        Assert.Equal(300, Record.Duration);
        Assert.Equal(AuditRecord.RecordStatus.Completed, Record.Status);
    }

    [Theory]
    [InlineData(13, 2, 0)] // month 13
    [InlineData(1, 2, 1)] // buffer too short for the index
    [InlineData(1, 9, 0)] // status that names no RecordStatus
    public void UnreadableDataGivesDataError(byte Month, byte Status, int Index)
    {
        byte[] Packet = { 0, 0, 1, 1, Month, 1, 0x2C, 0x01, Status };
        // Failed records carry the current time, so it is bracketed by the times before and after
        // parsing.
        DateTime Before = DateTime.Now;
        AuditRecord Record = new AuditRecord(ref Packet, Index);
        Assert.InRange(Record.Timestamp, Before, DateTime.Now);
        Assert.Equal(0, Record.Duration);
        Assert.Equal(AuditRecord.RecordStatus.DataError, Record.Status);
    }
}
