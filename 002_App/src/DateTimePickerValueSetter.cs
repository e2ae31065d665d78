using System;
using System.Windows.Forms;

namespace App
{
	internal sealed class DateTimePickerValueSetter
	{
		internal static void Invoke(DateTimePicker picker, DateTime value)
		{
			picker.Value = value;
		}
	}
}
