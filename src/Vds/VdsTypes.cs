/*
 * Gives names to the raw integer codes for disk, volume, LUN reserve, partition style,
 * file-system, health, bus and transition states. All the enums are internal, so only code in this
 * assembly can use them. Each is an int-backed enum with explicit values, so a raw code converts
 * by a plain cast. A code without a named member still converts, and it carries no name.
 */
namespace Storage.Vds
{
    #region Enumeration Definitions

    internal enum VDS_DISK_STATUS
    {
        VDS_DS_UNKNOWN = 0,
        VDS_DS_ONLINE = 1,
        VDS_DS_NOT_READY = 2,
        VDS_DS_NO_MEDIA = 3,
        VDS_DS_FAILED = 5,
        VDS_DS_MISSING = 6,
        /// <summary>
        /// Only the numbers matter, not the declaration order: OFFLINE is declared last but has
        /// value 4, between NOT_READY (2) and FAILED (5).
        /// </summary>
        VDS_DS_OFFLINE = 4
    }

    internal enum VDS_FILE_SYSTEM_TYPE
    {
        VDS_FST_UNKNOWN = 0,
        VDS_FST_RAW = 1,
        VDS_FST_FAT = 2,
        VDS_FST_FAT32 = 3,
        VDS_FST_NTFS = 4,
        VDS_FST_CDFS = 5,
        VDS_FST_UDF = 6,
        VDS_FST_EXFAT = 7
    }

    internal enum VDS_HEALTH
    {
        VDS_H_UNKNOWN = 0,
        VDS_H_HEALTHY = 1,
        VDS_H_REBUILDING = 2,
        VDS_H_STALE = 3,
        VDS_H_FAILING = 4,
        VDS_H_FAILING_REDUNDANCY = 5,
        VDS_H_FAILED_REDUNDANCY = 6,
        VDS_H_FAILED_REDUNDANCY_FAILING = 7,
        VDS_H_FAILED = 8,
        VDS_H_REPLACED = 9,
        VDS_H_PENDING_FAILURE = 10,
        VDS_H_DEGRADED = 11
    }

    internal enum VDS_LUN_RESERVE_MODE
    {
        VDS_LRM_NONE = 0,
        VDS_LRM_EXCLUSIVE_RW = 1,
        VDS_LRM_EXCLUSIVE_RO = 2,
        VDS_LRM_SHARED_RO = 3,
        VDS_LRM_SHARED_RW = 4
    }

    internal enum VDS_PARTITION_STYLE
    {
        VDS_PST_UNKNOWN = 0,
        VDS_PST_MBR = 1,
        VDS_PST_GPT = 2
    }

    internal enum VDS_STORAGE_BUS_TYPE
    {
        VDSBusTypeUnknown = 0,
        VDSBusTypeScsi = 1,
        VDSBusTypeAtapi = 2,
        VDSBusTypeAta = 3,
        VDSBusType1394 = 4,
        VDSBusTypeSsa = 5,
        VDSBusTypeFibre = 6,
        VDSBusTypeUsb = 7,
        VDSBusTypeRAID = 8,
        VDSBusTypeiScsi = 9,
        VDSBusTypeSas = 10,
        VDSBusTypeSata = 11,
        VDSBusTypeSd = 12,
        VDSBusTypeMmc = 13,
        /// <summary>
        /// VDSBusTypeMax is 14, yet FileBackedVirtual (15) and MaxReserved (0x7f, 127) lie above
        /// it.
        /// </summary>
        VDSBusTypeMax = 14,
        VDSBusTypeFileBackedVirtual = 15,
        VDSBusTypeMaxReserved = 0x7f
    }

    internal enum VDS_TRANSITION_STATE
    {
        VDS_TS_UNKNOWN = 0,
        VDS_TS_STABLE = 1,
        VDS_TS_EXTENDING = 2,
        VDS_TS_SHRINKING = 3,
        VDS_TS_RECONFIGING = 4,
        VDS_TS_RESTRIPING = 5
    }

    /// <summary>
    /// Value 2 is unused here, so a raw status of 2 has no named member and casts to an undefined
    /// enum value.
    /// </summary>
    internal enum VDS_VOLUME_STATUS
    {
        VDS_VS_UNKNOWN = 0,
        VDS_VS_ONLINE = 1,
        VDS_VS_NO_MEDIA = 3,
        VDS_VS_FAILED = 5,
        VDS_VS_OFFLINE = 4
    }

    internal enum VDS_VOLUME_TYPE
    {
        VDS_VT_UNKNOWN = 0,
        /// <summary>
        /// Volume types other than UNKNOWN start at 10, so raw values 1 through 9 map to no named
        /// member.
        /// </summary>
        VDS_VT_SIMPLE = 10,
        VDS_VT_SPAN = 11,
        VDS_VT_STRIPE = 12,
        VDS_VT_MIRROR = 13,
        VDS_VT_PARITY = 14
    }
    #endregion
}
