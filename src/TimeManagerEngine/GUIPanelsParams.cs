using System;

namespace TimeManagerEngine
{
	// What the next confirm panel asks, and what its buttons do.
	public static class GUIPanelsParams
	{
		public static Action OnConfirmYes;
		public static Action OnConfirmNo;
		public static string confirmTitle;
		public static string confirmBody;
	}
}
