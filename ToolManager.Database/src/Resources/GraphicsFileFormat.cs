/*
 * Seven graphics file format names valued 0 to 6, Other last.
 */
namespace ToolManager.Database.Resources
{
	public enum GraphicsFileFormat
	{
		Bmp,
		Png,
		Jpg,
		Stp,
		Stl,
		X_B,
		Other
	}
}
