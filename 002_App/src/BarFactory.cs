using System;
using Beldelix.Model;

namespace App
{
	internal sealed class BarFactory
	{
		internal static Bar Create(DateTime beginTime, DateTime endTime, decimal open, decimal high, decimal low, decimal close, double volume)
		{
			return new Bar(beginTime, endTime, open, high, low, close, volume);
		}
	}
}
