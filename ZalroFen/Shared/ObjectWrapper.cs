using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZalroFen.Shared
{
	/// <summary>
	/// Late-bound access to an object by member name, so that optional libraries such as ArcObjects
	/// are used without a reference to them: a COM object is reached through IDispatch, a managed one
	/// through reflection. A wrapper around nothing is Null and its calls throw MissingMethodException.
	/// </summary>
	public class ObjectWrapper
	{
		// DISP_E_UNKNOWNNAME
		private const int DispUnknownName = unchecked((int)0x80020006);

		private object _obj;

		/// <summary>
		/// Creates an instance of typeName from the assembly named assemblyName, found as the runtime
		/// finds it by name (beside the program, MONO_PATH or the GAC). Where the assembly or the type
		/// is missing, or the instance cannot be made, the wrapper is Null; nothing throws.
		/// </summary>
		public ObjectWrapper(string assemblyName, string typeName)
		{
			try
			{
#pragma warning disable 618
				// A simple name reaches the GAC only through a partial-name load.
				Assembly assembly = Assembly.LoadWithPartialName(assemblyName);
#pragma warning restore 618
				Type type = assembly == null ? null : assembly.GetType(typeName);
				if (type != null)
					_obj = Activator.CreateInstance(type);
			}
			catch (Exception)
			{
				_obj = null;
			}
		}

		/// <summary>
		/// Wraps an object, which may be null.
		/// </summary>
		public ObjectWrapper(object obj)
		{
			_obj = obj;
		}

		/// <summary>
		/// Wraps an object, which may be null, used through the interface interfaceName of
		/// assemblyName. The names tell the reader what the object is; its members are found by name.
		/// </summary>
		public ObjectWrapper(object obj, string assemblyName, string interfaceName)
			: this(obj)
		{
		}

		/// <summary>
		/// The wrapped object, or null.
		/// </summary>
		public object WrappedObject
		{
			get { return _obj; }
		}

		/// <summary>
		/// True when the wrapper holds no object.
		/// </summary>
		public bool Null
		{
			get { return _obj == null; }
		}

		/// <summary>
		/// Reads the property name of the wrapped object.
		/// </summary>
		public object GetProperty(string name)
		{
			return Invoke(name, BindingFlags.GetProperty, new object[0]);
		}

		/// <summary>
		/// Calls the method name of the wrapped object. By-ref arguments come back in args.
		/// </summary>
		public object ExecuteMethod(string name, params object[] args)
		{
			return Invoke(name, BindingFlags.InvokeMethod, args);
		}

		private object Invoke(string name, BindingFlags flags, object[] args)
		{
			if (_obj == null)
				throw new MissingMethodException("ObjectWrapper", name);
			try
			{
				return _obj.GetType().InvokeMember(name, flags | BindingFlags.Public | BindingFlags.Instance,
					null, _obj, args);
			}
			catch (COMException e) when (e.ErrorCode == DispUnknownName)
			{
				// IDispatch reports a member it lacks this way; callers catch MissingMethodException.
				throw new MissingMethodException(_obj.GetType().FullName, name);
			}
			catch (TargetInvocationException e)
			{
				// The member's own exception comes out as thrown.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}
}
