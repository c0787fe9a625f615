/*
 * Bundles captured image bytes with permission-denied and stopped flags, all settable.
 */
namespace VelvaTro.MessageTypes
{
    public class CameraCaptureMessage
    {
		public bool PermissionDenied { get; set; }
		public byte[] Image { get; set; }
		public bool IsStopped { get; set; }
    }
}
