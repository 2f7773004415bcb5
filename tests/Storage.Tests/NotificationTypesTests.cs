/*
 * Checks that StorageNotification, marshalled from raw bytes, finds each union member's fields at
 * fixed byte offsets, and that its members overlay the same storage. Read builds the native record
 * and marshals it; the first test reads back one value set per target type, while the second
 * writes through the disk member and reads through others.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Storage.Tests
{
    public class NotificationTypesTests
    {
        private static readonly Guid Id = new Guid("6f1a2b3c-4d5e-4f60-8172-93a4b5c6d7e8");
        private static readonly Guid OtherId = new Guid("0a1b2c3d-4e5f-4061-9273-8495a6b7c8d9");

        /// <summary>
        /// Reads a record as VDS lays it out: the target type at 0, each field at its offset in the
        /// union, which starts at byte 8.
        /// </summary>
        private static StorageNotification Read(NotificationTarget target, params (int Offset, byte[] Bytes)[] fields)
        {
            // Eight header bytes plus forty for the union: the furthest field written, the volume
            // percentage at union offset 36, ends at 8 + 36 + 4 = 48.
            byte[] record = new byte[48];
            BitConverter.GetBytes((int)target).CopyTo(record, 0);
            foreach ((int offset, byte[] bytes) in fields)
            {
                bytes.CopyTo(record, 8 + offset);
            }
            // Pinning keeps the array's address fixed while PtrToStructure reads it; the finally
            // block frees the handle even if marshalling throws.
            GCHandle handle = GCHandle.Alloc(record, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure<StorageNotification>(handle.AddrOfPinnedObject());
            }
            finally
            {
                handle.Free();
            }
        }

        [Fact]
        public void ReadsEachLayoutAtItsNativeOffsets()
        {
            StorageNotification lun = Read(NotificationTarget.Lun, (0, BitConverter.GetBytes(3u)), (4, Id.ToByteArray()));
            Assert.Equal(NotificationTarget.Lun, lun.TargetType);
            Assert.Equal((3u, Id), (lun.Parameters.Lun.Event, lun.Parameters.Lun.LunId));

            // Each 16-byte id follows the last: the volume id spans 4 to 20, the plex id 20 to 36,
            // then the percentage.
            VolumeNotification volume = Read(NotificationTarget.Volume, (4, Id.ToByteArray()), (20, OtherId.ToByteArray()), (36, BitConverter.GetBytes(42u))).Parameters.Volume;
            Assert.Equal((Id, OtherId, 42u), (volume.VolumeId, volume.PlexId, volume.PercentCompleted));

            // The 8-byte offset is 8-aligned, so four padding bytes follow the disk id.
            PartitionNotification partition = Read(NotificationTarget.Partition, (4, Id.ToByteArray()), (24, BitConverter.GetBytes(0x1_0010_0000UL))).Parameters.Partition;
            Assert.Equal((Id, 0x1_0010_0000UL), (partition.DiskId, partition.Offset));

            // The letter's high byte is nonzero, so the check fails unless both bytes of the char
            // are read; two padding bytes then precede the volume id at 8.
            DriveLetterNotification driveLetter = Read(NotificationTarget.DriveLetter, (0, BitConverter.GetBytes(2u)), (4, BitConverter.GetBytes('\u0415')), (8, Id.ToByteArray())).Parameters.DriveLetter;
            Assert.Equal((2u, '\u0415', Id), (driveLetter.Event, driveLetter.Letter, driveLetter.VolumeId));

            ServiceNotification service = Read(NotificationTarget.Service, (0, BitConverter.GetBytes(5u)), (4, BitConverter.GetBytes(0x1_0002u))).Parameters.Service;
            Assert.Equal((5u, 0x1_0002u), (service.Event, service.Action));
        }

        [Fact]
        public void MembersShareTheirBytes()
        {
            // No marshalling here: the Pack and MountPoint reads pass only if they share the Disk
            // member's bytes.
            StorageNotification notification = new StorageNotification { TargetType = NotificationTarget.Disk };
            notification.Parameters.Disk.Event = 4;
            notification.Parameters.Disk.DiskId = Id;

            Assert.Equal((4u, Id), (notification.Parameters.Pack.Event, notification.Parameters.Pack.PackId));
            Assert.Equal(Id, notification.Parameters.MountPoint.VolumeId);
        }
    }
}
