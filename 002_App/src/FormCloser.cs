using System.Windows.Forms;

namespace App
{
	internal sealed class FormCloser
	{
		internal static void Invoke(Form form)
		{
			form.Close();
		}
	}
}
