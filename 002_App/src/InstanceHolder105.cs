using System;
using System.Windows.Forms;

namespace App
{
	internal sealed class InstanceHolder105
	{
		internal static void Invoke(Form form, EventHandler handler)
		{
			form.Load += handler;
		}
	}
}
