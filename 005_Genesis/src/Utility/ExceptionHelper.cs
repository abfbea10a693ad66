using System;
using System.Text;

namespace Genesis.Utility{
	public class ExceptionHelper {
		public static string GetCompleteException(Exception e) {
			var sb = new StringBuilder();
			while (e != null){
				sb.AppendLine(e.Message);
				e = e.InnerException;
			}
			return sb.ToString();
		}
		/// <summary>
		/// This function takes the specified exception and pulls the message from it as well as the messages of its InnerException and so on, followed by the stack trace of the specified exception, including new lines for viewing.
		/// </summary>
		public static string GetCompleteExceptionStackTrace(Exception e) {
			var sb = new StringBuilder();
			sb.AppendLine(GetCompleteException(e));
			sb.AppendLine(e.StackTrace);
			return sb.ToString();
		}
	}
}
