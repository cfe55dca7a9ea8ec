/*
 * Share dialog display modes: automatic, native, web or feed.
 */
namespace NativeDialogModes
{
	public enum ShareDialogMode
	{
		AUTOMATIC,
		NATIVE,
		WEB,
		FEED
	}
}
