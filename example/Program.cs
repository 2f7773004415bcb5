using System;
using System.Linq;
using System.Runtime.InteropServices;
using Storage;

// Plays an advise sink of the Virtual Disk Service: each argument is one VDS_NOTIFICATION record
// in hex, read into a StorageNotification and printed by the Parameters member that its target
// type names.
foreach (string hex in args)
{
    GCHandle handle = GCHandle.Alloc(Convert.FromHexString(hex), GCHandleType.Pinned);
    StorageNotification notification;
    try
    {
        notification = Marshal.PtrToStructure<StorageNotification>(handle.AddrOfPinnedObject());
    }
    finally
    {
        handle.Free();
    }

    object member = typeof(NotificationParameters).GetField(notification.TargetType.ToString())?.GetValue(notification.Parameters);
    string fields = member == null ? "" : string.Concat(member.GetType().GetFields().Select(f => $" {f.Name}={f.GetValue(member)}"));
    Console.WriteLine(notification.TargetType + fields);
}
