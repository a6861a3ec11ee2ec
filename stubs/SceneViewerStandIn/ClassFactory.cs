// Stand-in for the native scene control's COM class registration: the ole32 shim
// (stubs/ole32, libole32.so) asks this factory for the object of a CLSID.
using System;
using System.Runtime.InteropServices;

[assembly: ComVisible(true)]

namespace SceneViewerStandIn
{
	/// <summary>
	/// Makes the stand-in object whose class carries a CLSID (the GUID of a coclass wrapper of 003).
	/// </summary>
	public static class ClassFactory
	{
		/// <summary>
		/// Called by the shim's CoCreateInstance: a new object of the class with this CLSID, as an
		/// IUnknown pointer that the caller releases, or IntPtr.Zero when no class has it.
		/// </summary>
		public static IntPtr CreateObject(string clsid)
		{
			Guid id = new Guid(clsid);
			foreach (Type type in typeof(ClassFactory).Assembly.GetTypes())
			{
				if (type.IsClass && Attribute.IsDefined(type, typeof(GuidAttribute)) && type.GUID == id)
					return Marshal.GetIUnknownForObject(Activator.CreateInstance(type));
			}
			return IntPtr.Zero;
		}
	}
}
