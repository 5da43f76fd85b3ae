/*
 * A process-wide static table that maps a cell type to the controller type created for it.
 * Register adds a pair and rejects duplicates, UnRegister removes one, and Create returns a new
 * controller instance or null for an unregistered cell type.
 */
namespace quavono
{
	using System;
	using System.Collections;

	public sealed class CellControllerRegistry
	{
		#region registration collection
		/// <summary>
		/// Pairs the controller type, in ClassType, with the cell type it serves, in CellType.
		/// </summary>
		private class Registration
		{
			private Type _ClassType;
			private Type _CellType;

			public Registration(Type aClassType, Type aCellType)
			{
				_ClassType = aClassType;
				_CellType = aCellType;
			}

			public Type ClassType
			{
				get {return _ClassType;}
			}

			public Type CellType
			{
				get {return _CellType;}
			}
		}

		private class RegistrationCollection : CollectionBase
		{
			public void Add(Registration aRegistration)
			{
				InnerList.Add(aRegistration);
			}

			/// <summary>
			/// Scans in order and returns the index of the first registration for the cell type, or
			/// -1. Register keeps at most one registration per cell type.
			/// </summary>
			public int IndexOf(Type aCellType)
			{
				Registration retVal = null;
				
				int i = 0;
				while (retVal == null && i < Count)
				{
					Registration r = this[i];
					if (r.CellType == aCellType)
						retVal = r;
					else
						i++;
				}

				if (retVal != null)
					return i;
				else
					return -1;
			}

			public void Remove(Registration aRegistration)
			{
				InnerList.Remove(aRegistration);
			}
			#region properties
			public new Registration this[int aIndex]
			{
				get {return (Registration) InnerList[aIndex];}
			}

			/// <summary>
			/// Returns null when the cell type is unknown, and Create relies on that to return
			/// null.
			/// </summary>
			public Registration this[Type aCellType]
			{
				get
				{
					int i = IndexOf(aCellType);
					if (i != -1)
						return this[i];
					else 
						return null;
				}
			}
			#endregion
		}
		#endregion

		/// <summary>
		/// Static, so every caller shares the same registrations. The static constructor fills it
		/// before first use.
		/// </summary>
		private static RegistrationCollection _Registrations;

		/// <summary>
		/// The private constructor prevents instances, since all members are static.
		/// </summary>
		private CellControllerRegistry()
		{
    }

		static CellControllerRegistry()
		{
			_Registrations = new RegistrationCollection();
		}

		#region public static
		/// <summary>
		/// Only the controller type is checked for null. A second registration of the same cell
		/// type throws, so a cell type must be UnRegistered before it can be registered again.
		/// </summary>
		public static void Register(Type aType, Type aCellType)
		{
			if (aType == null)
				throw new Exception(typeof(CellControllerRegistry).FullName + ".Register: aType is null.");

			int i = _Registrations.IndexOf(aCellType);
			if (i != -1)
				throw new Exception(string.Format(typeof(CellControllerRegistry).FullName + ".Register: Cell already registered: {0}", aCellType));
			
			Registration r = new Registration(aType, aCellType);
			_Registrations.Add(r);
		}

		/// <summary>
		/// Throws if the cell type was never registered, so removing twice is an error.
		/// </summary>
		public static void UnRegister(Type aCellType)
		{
			int i = _Registrations.IndexOf(aCellType);
			if (i == -1)
				throw new Exception(string.Format(typeof(CellControllerRegistry).FullName + ".UnRegister: CellType not registered: {0}", aCellType));

			_Registrations.RemoveAt(i);
		}

		/// <summary>
		/// Creates a new controller on every call through the controller type's parameterless
		/// constructor. The result is cast to ICellController, so a registered type that does not
		/// implement it throws here.
		/// </summary>
		public static ICellController Create(Type aCellType)
		{
			Registration r = _Registrations[aCellType];
			if (r != null)
			{
				return (ICellController) Activator.CreateInstance(r.ClassType);
			}
			else
				return null;
		}
		#endregion
	}
}
