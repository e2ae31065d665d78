using System.ComponentModel;

namespace App
{
	internal sealed class NullContainerHolder
	{
		/// <summary>
		/// The designer's initial components value: none.
		/// </summary>
		internal static readonly IContainer Container = null;
	}
}
