using System;
using System.Windows.Forms;

namespace App
{
	internal sealed class ClickHandlerAdder
	{
		internal static void Call(Control control, EventHandler handler)
		{
			control.Click += handler;
		}

		internal static void Invoke(Control control, EventHandler handler)
		{
			control.Click += handler;
		}

		internal static void InvokeWith(Control control, EventHandler handler)
		{
			control.Click += handler;
		}
	}
}
