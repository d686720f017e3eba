/*
 * Holds one static flag, HmiStart, shared across the whole process and false until set.
 */
namespace TalreVik.Model
{
	internal class ApplicationConst
	{
		public static bool HmiStart;
	}
}
