/*
 * Holds an error code, 0 by default, and a message, empty by default.
 */
namespace PeldaRia
{
	public class CError
	{
		public int Code = 0;
		public string Message = "";
	}
}
