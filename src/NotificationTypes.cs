/*
 * Models a storage change notification as a tagged union: StorageNotification pairs a
 * NotificationTarget tag with a NotificationParameters block in which every payload struct sits at
 * byte offset 0. The tag says which overlaid payload holds meaningful data, and the other payloads
 * read the same bytes under different layouts. Each payload opens with a uint Event. Most follow
 * it directly with the Guid of the affected object, and the volume and file-system payloads add a
 * progress percentage.
 */
using System;
using System.Runtime.InteropServices;

namespace Storage
{
    #region Notification Structure Definitions

    public struct PackNotification
    {
        public uint Event;
        public Guid PackId;
    }

    public struct DiskNotification
    {
        public uint Event;
        public Guid DiskId;
    }

    public struct VolumeNotification
    {
        public uint Event;
        public Guid VolumeId;
        public Guid PlexId;
        public uint PercentCompleted;
    }

    /// <summary>
    /// Offset is the partition's byte offset on the disk.
    /// </summary>
    public struct PartitionNotification
    {
        public uint Event;
        public Guid DiskId;
        public ulong Offset;
    }

    /// <summary>
    /// The letter is a two-byte WCHAR natively, so it marshals as Unicode.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DriveLetterNotification
    {
        public uint Event;
        public char Letter;
        public Guid VolumeId;
    }

    public struct FileSystemNotification
    {
        public uint Event;
        public Guid VolumeId;
        public uint PercentCompleted;
    }

    public struct MountPointNotification
    {
        public uint Event;
        public Guid VolumeId;
    }

    public struct SubSystemNotification
    {
        public uint Event;
        public Guid SubSystemId;
    }

    public struct ControllerNotification
    {
        public uint Event;
        public Guid ControllerId;
    }

    public struct DriveNotification
    {
        public uint Event;
        public Guid DriveId;
    }

    public struct LunNotification
    {
        public uint Event;
        public Guid LunId;
    }

    public struct PortNotification
    {
        public uint Event;
        public Guid PortId;
    }

    public struct PortalNotification
    {
        public uint Event;
        public Guid PortalId;
    }

    public struct TargetNotification
    {
        public uint Event;
        public Guid TargetId;
    }

    public struct PortalGroupNotification
    {
        public uint Event;
        public Guid PortalGroupId;
    }

    public struct ServiceNotification
    {
        public uint Event;
        public uint Action;
    }

    #endregion

    #region TypeEnumeration Definitions

    /// <summary>
    /// Every field starts at offset 0, so the largest payload sets the struct's size and writing
    /// one member overwrites the others. Because each payload begins with a uint Event, that value
    /// reads the same through any member: Pack.Event and Service.Event return the same number. The
    /// fields after Event do not line up across payloads.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct NotificationParameters
    {
        [FieldOffset(0)] public PackNotification Pack;
        [FieldOffset(0)] public DiskNotification Disk;
        [FieldOffset(0)] public VolumeNotification Volume;
        [FieldOffset(0)] public PartitionNotification Partition;
        [FieldOffset(0)] public DriveLetterNotification DriveLetter;
        [FieldOffset(0)] public FileSystemNotification FileSystem;
        [FieldOffset(0)] public MountPointNotification MountPoint;

        [FieldOffset(0)] public SubSystemNotification SubSystem;
        [FieldOffset(0)] public ControllerNotification Controller;
        [FieldOffset(0)] public DriveNotification Drive;
        [FieldOffset(0)] public LunNotification Lun;

        [FieldOffset(0)] public PortNotification Port;
        [FieldOffset(0)] public PortalNotification Portal;
        [FieldOffset(0)] public TargetNotification Target;
        [FieldOffset(0)] public PortalGroupNotification PortalGroup;
        [FieldOffset(0)] public ServiceNotification Service;

    }

    /// <summary>
    /// The numbers identify each target, not the declaration order. Members are grouped rather than
    /// sorted, so Partition (60) is declared before SubSystem (30). Unknown is 0, which is what a
    /// default StorageNotification carries.
    /// </summary>
    public enum NotificationTarget
    {
        Unknown = 0,
        Pack = 10,
        Volume = 11,
        Disk = 13,

        Partition = 60,
        DriveLetter = 61,
        FileSystem = 62,
        MountPoint = 63,

        SubSystem = 30,
        Controller = 31,
        Drive = 32,
        Lun = 33,

        Port = 35,
        Portal = 36,
        Target = 37,
        PortalGroup = 38,

        Service = 200,
    }

    /// <summary>
    /// Read TargetType before touching Parameters, and use only the member it names. For a target
    /// of Volume, Parameters.Volume holds the data, while Parameters.Disk over the same bytes would
    /// return the VolumeId as its DiskId.
    /// </summary>
    public struct StorageNotification
    {
        public NotificationTarget TargetType;

        public NotificationParameters Parameters;
    }

    #endregion
}
