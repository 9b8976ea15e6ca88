// Stand-in for the touch-control asset's input (ControlFreak2.CF2Input): no touch screen here,
// the start presses a button for one frame.
namespace ControlFreak2 {

	public static class CF2Input {
		// Not the asset's: the button the start presses for this frame.
		public static string pressed;

		public static bool GetButtonDown (string buttonName)
		{
			return buttonName == pressed;
		}
	}
}
