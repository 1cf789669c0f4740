using Utilities;
namespace Utilities
{
	/// <summary>
	/// Indicates that the firmware was properly copied to the local folder
	/// </summary>
	public enum FirmwareDownloadResult
	{
		/// <summary>
		/// Firmware image was copied to the local folder
		/// </summary>
		Success,
		/// <summary>
		/// Local folder did not exist
		/// </summary>
		FolderNotExist,
		/// <summary>
		/// Local folder was blank
		/// </summary>
		FolderIsBlank,
		/// <summary>
		/// Firmware Image was not found
		/// </summary>
		FirmwareFileNotExist
	}

	/// <summary>
	/// This interface describes an object that can download a firmware executable from a build location
	/// </summary>
	public interface IFirmwareDownload
	{

		/// <summary>
		/// The local folder to place the copied file in
		/// </summary>
		string LocalFolder { get; set; }

		/// <summary>
		/// Copy the executable from the build location to the local folder
		/// </summary>
		/// <param name="filter"></param>
		/// <returns></returns>
		FirmwareDownloadResult Download(string filter, out string copiedLocal);

		/// <summary>
		/// Return the perforce changelist of the last executable copied
		/// </summary>
		/// <returns></returns>
		string GetLastChangelist();
	}
}
