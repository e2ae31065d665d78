using System;
using System.Windows.Forms;

namespace App
{
	internal sealed class FormLoadBinder
	{
		internal static void Invoke(Form form, EventHandler handler)
		{
			form.Load += handler;
		}
	}
}
