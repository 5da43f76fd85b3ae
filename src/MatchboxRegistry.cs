/*
 * Keeps a static list of pairs that link a type to a matcher class, and builds a Matchbox of fresh
 * matcher instances for a given type. Register appends pairs and UnRegister removes one.
 * CreateMatchbox reads the whole list each time it runs, so a registration only affects Matchboxes
 * created after it.
 */
using System;

namespace quavono
{
	/// <summary>
	/// Registers Matchboxes, which are collections of MatchSticks
	/// </summary>
	public sealed class MatchboxRegistry
	{
		/// <summary>
		/// Created in the static constructor, so it exists before any Register or CreateMatchbox
		/// call.
		/// </summary>
		private static MatchStickRegistrationCollection _MatchSticks;
		
		#region Constructors
		private MatchboxRegistry()
		{
			// prevents instantiation
		}
		static MatchboxRegistry()
		{
			_MatchSticks = new MatchStickRegistrationCollection();
		}
		#endregion

		#region Methods
		/// <summary>
		/// There is no uniqueness check: registering the same pair twice stores it twice, and
		/// CreateMatchbox then creates an instance for each copy. Nothing checks that the matcher
		/// class derives from MatchStick until CreateMatchbox casts it.
		/// </summary>
		public static void Register(Type aInterfacePropertyType, Type aMatchStickClass)
		{
			if (aInterfacePropertyType == null) throw
				new Exception(typeof(MatchboxRegistry).FullName + ".Register: aInterfacePropertyType is null.");
			if (aMatchStickClass == null) throw
				new Exception(typeof(MatchboxRegistry).FullName + ".Register: aMatchStickClass is null.");
			
			MatchStickRegistration Registration = new MatchStickRegistration(aInterfacePropertyType, aMatchStickClass);
			_MatchSticks.Add(Registration);
		}
		
		/// <summary>
		/// Removes only the first registration that matches both types, and throws a plain
		/// Exception when none does.
		/// </summary>
		public static void UnRegister(Type aInterfacePropertyType, Type aMatchStickClass)
		{
			if (aInterfacePropertyType == null) throw
				new Exception(typeof(MatchboxRegistry).FullName + ".UnRegister: aInterfacePropertyType is null");
			if (aMatchStickClass == null) throw
				new Exception(typeof(MatchboxRegistry).FullName + ".UnRegister: aMatchStickClass is null");
			
			int Index = _MatchSticks.IndexOf(aInterfacePropertyType, aMatchStickClass);
			if (Index == -1) throw
				new Exception(typeof(MatchboxRegistry).FullName + string.Format(".UnRegister: MatchStick cannot be found: {0}", aMatchStickClass.Name));
			
			_MatchSticks.RemoveAt(Index);
		}
		
		/// <summary>
		/// Only the exact runtime type and the interfaces it implements count; base classes are not
		/// added, so a matcher registered for a base class is not picked up. For example, with Foo
		/// implementing IA, the registrations (IA, SA), (IC, SC) and (Foo, SF) give a Matchbox
		/// holding new SA and SF instances, in registration order.
		/// </summary>
		public static Matchbox CreateMatchbox(Type aType)
		{
			// create a matchbox for this type
			Matchbox Matchbox = new Matchbox(aType);
			
			Type[] InterfaceTypes = aType.GetInterfaces();
			System.Collections.ArrayList AllTypes = new System.Collections.ArrayList(InterfaceTypes);
			AllTypes.Add(aType);
			
			// check if we have a matchstick to match this interface
			MatchStick MatchStick;
			foreach (MatchStickRegistration Registration in _MatchSticks)
			{
				if (AllTypes.IndexOf(Registration.InterfacePropertyType) != -1)
				{
					// The matcher class needs a public parameterless constructor; a class that is
					// not a MatchStick fails the cast with InvalidCastException.
					MatchStick = (MatchStick)Activator.CreateInstance(Registration.MatchStickClass);
					Matchbox.Sticks.Add(MatchStick);
				}
			}
			
			return Matchbox;
		}
		#endregion
			
		#region Internal classes
		private class MatchStickRegistration
		{
			private Type _InterfacePropertyType;
			private Type _MatchStickClass;
			
			public MatchStickRegistration(Type aInterfacePropertyType, Type aMatchStickClass)
			{
				_InterfacePropertyType = aInterfacePropertyType;
				_MatchStickClass = aMatchStickClass;
			}
			public Type InterfacePropertyType
			{
				get
				{
					return _InterfacePropertyType;
				}
			}
            public Type MatchStickClass
			{
				get
				{
					return _MatchStickClass;
				}
			}
		}
		
		private class MatchStickRegistrationCollection : System.Collections.CollectionBase
		{	
			public void Add(MatchStickRegistration aMatchStickRegistration)
			{
				InnerList.Add(aMatchStickRegistration);
			}
			public void Remove(MatchStickRegistration aMatchStickRegistration)
			{
				InnerList.Remove(aMatchStickRegistration);
			}
			/// <summary>
			/// Returns the position of the first registration that matches both types, or -1. Count
			/// only advances on a miss, so on a hit it already holds the index.
			/// </summary>
			public int IndexOf(Type aInterfacePropertyType, Type aMatchStickClass)
			{
				MatchStickRegistration AMatchStickRegistration = null;
				MatchStickRegistration MatchStickRegistration;
				int Count = 0;
				while (AMatchStickRegistration == null && Count < base.Count)
				{
					MatchStickRegistration = this[Count];
					if (MatchStickRegistration.InterfacePropertyType == aInterfacePropertyType
						&& MatchStickRegistration.MatchStickClass == aMatchStickClass)
					{
						AMatchStickRegistration = MatchStickRegistration;
					}
					else
					{
						Count++;
					}
				}
				if (AMatchStickRegistration != null) return Count;
				return -1;
			}
			public int IndexOf(Type aInterfacePropertyType)
			{
				MatchStickRegistration AMatchStickRegistration = null;
				MatchStickRegistration MatchStickRegistration;
				int Count = 0;
				while (AMatchStickRegistration == null && Count < base.Count)
				{
					MatchStickRegistration = this[Count];
					if (MatchStickRegistration.InterfacePropertyType == aInterfacePropertyType)
					{
						AMatchStickRegistration = MatchStickRegistration;
					}
					else
					{
						Count++;
					}
				}
				if (AMatchStickRegistration != null) return Count;
				return -1;
			}
			
			public MatchStickRegistration this[int aIndex]
			{
				get
				{
					return (MatchStickRegistration) InnerList[aIndex];
				}
			}
			
			/// <summary>
			/// Returns the matcher class of the first registration for the type, and throws when
			/// there is none.
			/// </summary>
			public Type this[Type aInterfacePropertyType]
			{
				get
				{
					int Index = IndexOf(aInterfacePropertyType);
					if (Index == -1) throw 
						new Exception(string.Format(typeof(MatchboxRegistry).FullName + ".get[aMatchStickType]: MatchStick already registered: {0}", aInterfacePropertyType.Name));
					return ((MatchStickRegistration) InnerList[Index]).MatchStickClass;
				}
			}
		}
		#endregion
	}
}
