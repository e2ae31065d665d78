using System;
using System.Windows.Forms;

namespace App
{
	internal sealed class ModelSlot
	{
		internal static void Invoke(DateTimePicker picker, DateTime value)
		{
			picker.Value = value;
		}
	}
}
