/*
 * Maps data types to DataComparer types in a static list and builds a fresh comparer for a given
 * data type on request. CreateDataComparer uses the registration for the exact type if there is
 * one, otherwise one registered for a base class, otherwise the default type, and throws when none
 * applies. Registrations are kept in insertion order and duplicates are allowed. UnRegister
 * removes the first entry with the given pair. Both the data type and the comparer type must be
 * non-null when registering.
 */
using System;
using System.Collections;

namespace quavono
{
	public sealed class DataComparerRegistry
	{
		#region Variables

			/// <summary>
			/// Comparer type used when no registration matches. It stays null until RegisterDefault
			/// is called.
			/// </summary>
			private static Type									_Default;

			private static DataComparerRegistrationCollection	_Registrations;

		#endregion

		#region Constructors

			private DataComparerRegistry()
			{
			}

			static DataComparerRegistry()
			{
				_Registrations = new DataComparerRegistrationCollection();
			}

		#endregion

		#region Registration Methods

			/// <summary>
			/// Replaces any earlier default. The type is not checked to be a DataComparer, so a
			/// wrong type fails only at the cast in CreateDataComparer.
			/// </summary>
			public static void RegisterDefault( Type aDefaultDataComparerType )
			{
				if( aDefaultDataComparerType == null )
				{
					throw new Exception( typeof(DataComparerRegistry).FullName + ".RegisterDefault: aDefaultDataComparerType is null." );
				}
				_Default = aDefaultDataComparerType;
			}

			public static void Register( Type aDataType, Type aDataComparerType )
			{
				if( aDataType == null )
				{
					throw new Exception( typeof(DataComparerRegistry).FullName + ".Register: aDataType is null." );
				}
				if( aDataComparerType == null )
				{
					throw new Exception( typeof(DataComparerRegistry).FullName + ".Register: aDataComparerType is null." );
				}
				DataComparerRegistration
					lDataComparerRegistration = new DataComparerRegistration( aDataType, aDataComparerType );
				// The entry is added at the end. Registering a type that is already present adds a
				// second entry, and lookups return the first one.
				_Registrations.Add( lDataComparerRegistration );
			}

			public static void UnRegister( Type aDataType, Type aDataComparerType )
			{
				if( aDataType == null )
				{
					throw new Exception( typeof(DataComparerRegistry).FullName + ".UnRegister: aDataType is null" );
				}
				if( aDataComparerType == null )
				{
					throw new Exception( typeof(DataComparerRegistry).FullName + ".UnRegister: aDataComparerType is null" );
				}
				// Only an entry matching both types is removed. If the pair appears more than
				// once, the first one goes.
				int
					lIndex = _Registrations.IndexOf( aDataType, aDataComparerType );
				if( lIndex == -1 )
				{
					throw new Exception( typeof(DataComparerRegistry).FullName + String.Format( ".UnRegister: DataComparer cannot be found: {0}", aDataComparerType.Name ) );
				}
				_Registrations.RemoveAt( lIndex );
			}

		#endregion

		#region Creation Methods

			public static DataComparer CreateDataComparer( Type aDataType )
			{
				DataComparerRegistration
					lDataComparerRegistration = _Registrations[aDataType];
				// A matching registration takes precedence over the default.
				if( ( lDataComparerRegistration == null ) && ( _Default == null ) )
				{
					throw new Exception( typeof(DataComparerRegistry).FullName + String.Format( ".CreateDataComparer(): No DataComparer registered for {0}", aDataType.Name ) );
				}
				if( lDataComparerRegistration != null )
				{
					// A new instance is made on every call through the type's public parameterless
					// constructor, and Activator throws MissingMethodException if there is none.
					return (DataComparer) System.Activator.CreateInstance( lDataComparerRegistration.DataComparerType );
				}
				return (DataComparer) System.Activator.CreateInstance( _Default );
			}

		#endregion

		#region Nested Classes

			private class DataComparerRegistration
			{
				private Type	_DataType;
				private Type	_DataComparerType;

				public DataComparerRegistration( Type aDataType, Type aDataComparerType )
				{
					_DataType				= aDataType;
					_DataComparerType		= aDataComparerType;
				}

				#region Properties

					public Type DataType
					{
						get
						{
							return _DataType;
						}
					}

					public Type DataComparerType
					{
						get
						{
							return _DataComparerType;
						}
					}

				#endregion
			}

			private class DataComparerRegistrationCollection : CollectionBase
			{
				public void Add( DataComparerRegistration aDataComparerRegistration )
				{
					InnerList.Add( aDataComparerRegistration );
				}

				public void Remove( DataComparerRegistration aDataComparerRegistration )
				{
					InnerList.Remove( aDataComparerRegistration );
				}

				/// <summary>
				/// A linear scan for the first entry with this exact data type and comparer type,
				/// returning -1 if there is none.
				/// </summary>
				public int IndexOf( Type aDataType, Type aDataComparerType )
				{
					DataComparerRegistration
						lFoundRegistration = null;
					DataComparerRegistration
						lTempRegistration;
					int
						lIndex = 0;

					while( lFoundRegistration == null && lIndex < Count )
					{
						lTempRegistration = this[lIndex];
						if( lTempRegistration.DataType == aDataType && lTempRegistration.DataComparerType == aDataComparerType )
						{
							lFoundRegistration = lTempRegistration;
						}
						else
						{
							lIndex++;
						}
					}
					if( lFoundRegistration != null )
					{
						return lIndex;
					}
					return -1;
				}

				/// <summary>
				/// Scans in order and stops at the first exact match. Entries whose data type is a
				/// base class of aDataType are noted along the way, and the last one seen is used
				/// when no exact match exists. So the base registered last wins, not the closest
				/// base: if Derived derives from Base, then with entries [object→A, Base→B] a
				/// Derived lookup returns B's index, but with [Base→B, object→A] it returns A's.
				/// IsSubclassOf is false for interfaces, so an interface registration matches only
				/// that exact type.
				/// </summary>
				public int IndexOf( Type aDataType )
				{
					DataComparerRegistration
						lFoundRegistration = null;
					DataComparerRegistration
						lTempRegistration;
					int
						lLastBaseIndex = -1;
					int
						lIndex = 0;

					while( lFoundRegistration == null && lIndex < Count )
					{
						lTempRegistration = this[lIndex];
						if( lTempRegistration.DataType == aDataType )
						{
							lFoundRegistration = lTempRegistration;
						}
						else
						{
							if( aDataType.IsSubclassOf( lTempRegistration.DataType ) )
							{
								lLastBaseIndex = lIndex;
							}
							lIndex++;
						}
					}
					if( ( lFoundRegistration == null ) && ( lLastBaseIndex != -1 ) )
					{
						lFoundRegistration = this[lLastBaseIndex];
						lIndex = lLastBaseIndex;
					}
					if( lFoundRegistration != null )
					{
						return lIndex;
					}
					return -1;
				}

				public DataComparerRegistration this[int aIndex]
				{
					get { return (DataComparerRegistration) InnerList[aIndex]; }
				}

				public DataComparerRegistration this[Type aDataType]
				{
					get
					{
						int
							lIndex = IndexOf( aDataType );
						if( lIndex != -1 )
						{
							return this[lIndex];
						}
						return null;
					}
				}
			}

		#endregion
	}
}
