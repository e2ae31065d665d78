namespace App
{
	internal sealed class PaneMarker
	{
		internal static int Invoke(ModelFile model)
		{
			return model.FromBar;
		}
	}
}
