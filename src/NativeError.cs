/*
 * Gives names to a few native error codes, keeping their exact numeric values.
 */
namespace System
{
	public enum NativeError
	{
		Success = 0,
		FileNotFound = 0x02,
		AccessDenied = 0x05,
		InvalidData = 0x0d,
		GenFailure = 0x1f,
		NotSupported = 0x32,
		DevNotExist = 0x37,
		InsufficientBuffer = 0x7a,
	}
}
