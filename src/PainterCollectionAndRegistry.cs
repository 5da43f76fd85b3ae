using System;
using System.Collections;

namespace quavono
{
	/// <summary>
	/// Painters are kept in insertion order, each at most once, and are looked up by their exact
	/// runtime type.
	/// </summary>
	public class PainterCollection : CollectionBase
	{
		public void Add(Painter aPainter)
		{
			// A painter already in the list throws, so Add never stores a duplicate.
			if (InnerList.Contains(aPainter))
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): aCaret already in collection.",
					aPainter.GetType().Name));
			}
			else
			{
				InnerList.Add(aPainter);
			}
		}

		public Painter Find(Type aType)
		{
			int index = IndexOf(aType);
			return index != -1 ? this[index] : null;
		}

		/// <summary>
		/// Only an exact runtime type matches, so a subclass of aType is not found; the result is
		/// -1 when nothing matches.
		/// </summary>
		public int IndexOf(Type aType)
		{
			int foundIndex = -1;
			int index = 0;

			while(foundIndex == -1 && index < Count)
			{
				Painter painter = this[index];
				if (painter.GetType() == aType)
					foundIndex = index;
				else
					index++;
			}

			return foundIndex;
		}

		public void Remove(Painter aPainter)
		{
			// Removing a painter that is not in the list throws and leaves the list unchanged.
			if (!InnerList.Contains(aPainter))
			{
				throw new Exception(GetType().FullName + string.Format(".Remove(): aCaret not in collection.", aPainter.GetType().Name));
			}
			else
			{
				InnerList.Remove(aPainter);
			}
		}

		public Painter this[int aIndex]
		{
			get
			{
				return (Painter) InnerList[aIndex];
			}
		}

		/// <summary>
		/// Returns null when no painter has exactly this type.
		/// </summary>
		public Painter this[Type aType]
		{
			get
			{
				return Find(aType);
			}
		}
	}

	/// <summary>
	/// Static table from control type to painter type, with one shared painter per registration.
	/// </summary>
	public sealed class PainterRegistry
	{
		private PainterRegistry()
		{
		}

		static PainterRegistry()
		{
			_Registrations = new PainterRegistrationCollection();
		}

		/// <summary>
		/// Returns null when no registration matches the type or any of its base classes.
		/// </summary>
		public static Type GetPainterType(Type aControlType)
		{
			PainterRegistration lPainterRegistration = _Registrations[aControlType];
			return lPainterRegistration != null ? lPainterRegistration.PainterType : null;
		}

		public static void Register(Type aControlType, Type aPainterType)
		{
			if (aControlType == null)
				throw new Exception(typeof(PainterRegistry).FullName + ".Register: aControlType is null.");
			if (aPainterType == null)
				throw new Exception(typeof(PainterRegistry).FullName + ".Register: aPainterType is null.");

			// Only a registration for exactly this control type is replaced, so each control type
			// has at most one registration and base class registrations stay.
			int index = _Registrations.IndexOfExactControl(aControlType);
			if (index != -1)
				_Registrations.RemoveAt(index);

			// A new registration starts with no painter, so re-registering discards any painter
			// created for the old one.
			PainterRegistration lRegistration = new PainterRegistration(aControlType, aPainterType);
			_Registrations.Add(lRegistration);
		}

		public static void UnRegister(Type aControlType, Type aPainterType)
		{
			if (aControlType == null)
				throw new Exception(typeof(PainterRegistry).FullName + ".UnRegister: aControlType is null");
			if (aPainterType == null)
				throw new Exception(typeof(PainterRegistry).FullName + ".UnRegister: aPainterType is null");

			// Both the control type and the painter type must match; otherwise this throws and
			// nothing is removed.
			int index = _Registrations.IndexOf(aControlType, aPainterType);
			if (index == -1)
				throw new Exception(typeof(PainterRegistry).FullName + string.Format(".UnRegister: Painter cannot be found: {0}",
					aPainterType.Name));
			else
				_Registrations.RemoveAt(index);
		}

		/// <summary>
		/// Every control resolved to the same registration gets the same painter instance, created
		/// on the first request. The method throws when no type or base class is registered.
		/// </summary>
		public static Painter CreatePainter(Control aControl)
		{
			PainterRegistration lRegistration = _Registrations[aControl.GetType()];
			if (lRegistration == null)
				throw new Exception(typeof(PainterRegistry).FullName + string.Format(".CreatePainter(): No painter registered for {0}",
					aControl.GetType().Name));
			else
				return lRegistration.Painter;
		}

		private class PainterRegistration
		{
			public PainterRegistration(Type aControlType, Type aPainterType)
			{
				_ControlType = aControlType;
				_PainterType = aPainterType;
			}

			public Type ControlType
			{
				get
				{
					return _ControlType;
				}
			}

			public  Type PainterType
			{
				get
				{
					return _PainterType;
				}
			}

			/// <summary>
			/// Created on the first read through Activator, which needs a public parameterless
			/// constructor, and reused after that.
			/// </summary>
			public Painter Painter
			{
				get
				{
					if (_Painter == null)
						_Painter = (Painter) Activator.CreateInstance(_PainterType);
					return _Painter;
				}
			}

			private Type _ControlType;
			private Type _PainterType;
			private Painter _Painter;
		}

		private class PainterRegistrationCollection : CollectionBase
		{
			public void  Add(PainterRegistry.PainterRegistration aPainterRegistration)
			{
				InnerList.Add(aPainterRegistration);
				
			}

			public void Remove(PainterRegistry.PainterRegistration aPainterRegistration)
			{
				InnerList.Remove(aPainterRegistration);
			}

			public int IndexOf(Type aControlType, Type aPainterType)
			{
				PainterRegistration foundRegistration = null;
				PainterRegistration lRegistration;
				int index = 0;
				while (foundRegistration == null && index < Count)
				{
					lRegistration = this[index];
					if (lRegistration.ControlType == aControlType && lRegistration.PainterType == aPainterType)
						foundRegistration = lRegistration;
					else
						index++;
				}
				return foundRegistration != null ? index : -1;
			}

			/// <summary>
			/// An exact match wins wherever it is. Otherwise the last registered base class in list
			/// order is used, not the nearest one; IsSubclassOf ignores interfaces.
			/// </summary>
			public int IndexOf(Type aControlType)
			{
				PainterRegistration foundRegistration = null;
				PainterRegistration lRegistration;
				int lGeneralizedIndex = -1;
				int index = 0;
				while(foundRegistration == null && index < Count)
				{
					lRegistration = this[index];
					if (lRegistration.ControlType == aControlType)
						foundRegistration = lRegistration;
					else
					{
						//Determine if lRegistration.ControlType is super class of aControlType.
						if (aControlType.IsSubclassOf(lRegistration.ControlType))
							lGeneralizedIndex = index; //store this as the fallback painter if no exact match found.
						index++;
					}
				}
				// The fallback is used only when the loop reached the end without an exact match.
				if (foundRegistration == null && lGeneralizedIndex != -1)
				{
					index = lGeneralizedIndex;
					foundRegistration = this[lGeneralizedIndex];
				}
				return foundRegistration != null ? index : -1;
			}

			/// <summary>
			/// Ignores base classes, so Register replaces only a registration for the very same
			/// type.
			/// </summary>
			public int IndexOfExactControl(Type aControlType)
			{
				PainterRegistration foundRegistration = null;
				int index = 0;
				PainterRegistration lRegistration;
				while(foundRegistration == null && index < Count)
				{
					lRegistration = this[index];
					if (lRegistration.ControlType == aControlType)
						foundRegistration = lRegistration;
					else 
						index++;
				}
				return foundRegistration != null ? index : -1;
			}


			public PainterRegistration this[int aIndex]
			{
				get
				{
					return (PainterRegistration) InnerList[aIndex];
				}
			}

			public PainterRegistration this[Type aControlType]
			{
				get
				{
					int index = IndexOf(aControlType);

					return index != -1 ? this[index] : null;
				}
			}

		}

		private static PainterRegistrationCollection _Registrations;
	}
}
