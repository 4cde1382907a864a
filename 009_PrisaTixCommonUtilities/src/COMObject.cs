using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for COMObject.
	/// </summary>
	public class COMObject
	{
		private object mobjCOM;

		public COMObject(string ProgID)
		{
			// CreateObject finds the class by its ProgID (under Mono, the class whose ProgId attribute or
			// full name fits); it throws when the ProgID is not registered.
			mobjCOM = Microsoft.VisualBasic.Interaction.CreateObject(ProgID);
		}

		public COMObject(object COMobj)
		{
			mobjCOM = COMobj;
		}

		public object GetProperty(string PropertyName, object[] args)
		{
			object returnValue = null;
			returnValue = mobjCOM.GetType().InvokeMember(PropertyName, 
				BindingFlags.GetProperty, null, mobjCOM, args);

			return returnValue; 
		}

		public object SetProperty(string PropertyName, object[] args)
		{
			object returnValue = null;
			returnValue = mobjCOM.GetType().InvokeMember(PropertyName, 
				BindingFlags.SetProperty, null, mobjCOM, args);

			return returnValue; 
		}


		public object CallFunction(string MethodName, bool HaveReturnValue, object[] args)
		{
			object objReturnValue = null; 
			if(HaveReturnValue == true)
			{
				// Both the method and property flags are passed, so the name can resolve to either
				// a method or a property getter.
				objReturnValue = mobjCOM.GetType().InvokeMember(MethodName, 
					BindingFlags.InvokeMethod | BindingFlags.GetProperty, 
					null, mobjCOM, args);
			}
			else
			{
				mobjCOM.GetType().InvokeMember(MethodName, 
					BindingFlags.InvokeMethod, null, mobjCOM, args);
				objReturnValue = null;
			}

			return objReturnValue;
		}

		/// <summary>
		/// Not IDisposable, so nothing calls this automatically; callers must release the object
		/// themselves.
		/// </summary>
		public void Dispose()
		{
			if(mobjCOM!=null)
			{
				try
				{
					Marshal.ReleaseComObject(mobjCOM); 
				}
				catch{;}

				mobjCOM = null;
			}
		}

	}
}
