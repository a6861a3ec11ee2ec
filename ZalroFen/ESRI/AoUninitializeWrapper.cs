/*
 * Passes ObjectWrapper two names and runs Shutdown through ExecuteMethod, ignoring a
 * MissingMethodException.
 */
using System;
using ZalroFen.Shared;

namespace ZalroFen.ESRI
{
	class AoUninitializeWrapper : ObjectWrapper
	{
		public AoUninitializeWrapper() :
			base("ESRI.ArcGIS.ADF.Local", "ESRI.ArcGIS.ADF.COMSupport.AOUninitialize")
		{}

		public void Shutdown()
		{
			try
			{
				ExecuteMethod("Shutdown");
			}
			catch (MissingMethodException) {}
		}
	}
}
