using System.Windows.Forms;

namespace App
{
	internal sealed class LinkClickedBinder
	{
		internal static void Call(LinkLabel label, LinkLabelLinkClickedEventHandler handler)
		{
			label.LinkClicked += handler;
		}
	}
}
