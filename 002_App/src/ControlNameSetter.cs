using System.Windows.Forms;

namespace App
{
	internal sealed class ControlNameSetter
	{
		/// <summary>
		/// Sets the control's Name; the designer code calls it after ApplyResources with the same
		/// name.
		/// </summary>
		internal static void Invoke(Control control, string name)
		{
			control.Name = name;
		}

		internal static void InvokeWith(Control control, string name)
		{
			control.Name = name;
		}
	}
}
