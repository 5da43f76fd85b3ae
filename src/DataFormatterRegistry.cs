/*
 * Keeps a static list pairing data types with DataFormatter types and creates a new formatter for
 * a data type on demand. CreateDataFormatter prefers a registration for the exact type, then one
 * for a base class, then the default type, and throws if none of these exists. Entries stay in the
 * order they were registered and may repeat; UnRegister deletes the first entry holding the given
 * pair. Register rejects a null data type or formatter type.
 */
using System;
using System.Collections;

namespace quavono
{
	public sealed class DataFormatterRegistry
	{
		#region Variables

			/// <summary>
			/// Formatter type used when no registration matches. It is null until RegisterDefault
			/// sets it.
			/// </summary>
			private static Type									_Default;

			private static DataFormatterRegistrationCollection	_Registrations;

		#endregion

		#region Constructors

			private DataFormatterRegistry()
			{
			}

			static DataFormatterRegistry()
			{
				_Registrations = new DataFormatterRegistrationCollection();
			}

		#endregion

		#region Registration Methods

			/// <summary>
			/// Overwrites any earlier default. Nothing checks that the type derives from
			/// DataFormatter, so a wrong type only fails at the cast in CreateDataFormatter.
			/// </summary>
			public static void RegisterDefault( Type aDefaultDataFormatterType )
			{
				if( aDefaultDataFormatterType == null )
				{
					throw new Exception( typeof(DataFormatterRegistry).FullName + ".RegisterDefault: aDefaultDataFormatterType is null." );
				}
				_Default = aDefaultDataFormatterType;
			}

			public static void Register( Type aDataType, Type aDataFormatterType )
			{
				if( aDataType == null )
				{
					throw new Exception( typeof(DataFormatterRegistry).FullName + ".Register: aDataType is null." );
				}
				if( aDataFormatterType == null )
				{
					throw new Exception( typeof(DataFormatterRegistry).FullName + ".Register: aDataFormatterType is null." );
				}
				DataFormatterRegistration
					lDataFormatterRegistration = new DataFormatterRegistration( aDataType, aDataFormatterType );
				// The entry is appended. A second registration for the same data type is kept but
				// never found, because lookups stop at the first entry.
				_Registrations.Add( lDataFormatterRegistration );
			}

			public static void UnRegister( Type aDataType, Type aDataFormatterType )
			{
				if( aDataType == null )
				{
					throw new Exception( typeof(DataFormatterRegistry).FullName + ".UnRegister: aDataType is null" );
				}
				if( aDataFormatterType == null )
				{
					throw new Exception( typeof(DataFormatterRegistry).FullName + ".UnRegister: aDataFormatterType is null" );
				}
				// The entry must match both the data type and the formatter type, and only the
				// first such entry is removed.
				int
					lIndex = _Registrations.IndexOf( aDataType, aDataFormatterType );
				if( lIndex == -1 )
				{
					throw new Exception( typeof(DataFormatterRegistry).FullName + String.Format( ".UnRegister: DataFormatter cannot be found: {0}", aDataFormatterType.Name ) );
				}
				_Registrations.RemoveAt( lIndex );
			}

		#endregion

		#region Creation Methods

			public static DataFormatter CreateDataFormatter( Type aDataType )
			{
				DataFormatterRegistration
					lDataFormatterRegistration = _Registrations[aDataType];
				if( ( lDataFormatterRegistration == null ) && ( _Default == null ) )
				{
					throw new Exception( typeof(DataFormatterRegistry).FullName + String.Format( ".CreateDataFormatter(): No DataFormatter registered for {0}", aDataType.Name ) );
				}
				// A matching registration takes precedence over the default.
				if( lDataFormatterRegistration != null )
				{
					// Every call creates a new formatter through the type's public parameterless
					// constructor, and Activator throws MissingMethodException if there is none.
					return (DataFormatter) System.Activator.CreateInstance( lDataFormatterRegistration.DataFormatterType );
				}
				return (DataFormatter) System.Activator.CreateInstance( _Default );
			}

		#endregion

		#region Nested Classes

			private class DataFormatterRegistration
			{
				private Type	_DataType;
				private Type	_DataFormatterType;

				public DataFormatterRegistration( Type aDataType, Type aDataFormatterType )
				{
					_DataType				= aDataType;
					_DataFormatterType		= aDataFormatterType;
				}

				#region Properties

					public Type DataType
					{
						get
						{
							return _DataType;
						}
					}

					public Type DataFormatterType
					{
						get
						{
							return _DataFormatterType;
						}
					}

				#endregion
			}

			private class DataFormatterRegistrationCollection : CollectionBase
			{
				public void Add( DataFormatterRegistration aDataFormatterRegistration )
				{
					InnerList.Add( aDataFormatterRegistration );
				}

				public void Remove( DataFormatterRegistration aDataFormatterRegistration )
				{
					InnerList.Remove( aDataFormatterRegistration );
				}

				/// <summary>
				/// Returns the index of the first entry with both this data type and this formatter
				/// type, or -1.
				/// </summary>
				public int IndexOf( Type aDataType, Type aDataFormatterType )
				{
					DataFormatterRegistration
						lFoundRegistration = null;
					DataFormatterRegistration
						lTempRegistration;
					int
						lIndex = 0;

					while( lFoundRegistration == null && lIndex < Count )
					{
						lTempRegistration = this[lIndex];
						if( lTempRegistration.DataType == aDataType && lTempRegistration.DataFormatterType == aDataFormatterType )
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
				/// Scans from the front and stops at the first entry whose data type equals
				/// aDataType. Meanwhile it remembers the latest entry whose data type is a base
				/// class of aDataType, and falls back to that one. The base registered last
				/// therefore wins, not the nearest: for Derived deriving from Base, entries
				/// [object→A, Base→B] give B's index, while [Base→B, object→A] give A's. Interfaces
				/// never satisfy IsSubclassOf, so they match only as the exact type.
				/// </summary>
				public int IndexOf( Type aDataType )
				{
					DataFormatterRegistration
						lFoundRegistration = null;
					DataFormatterRegistration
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

				public DataFormatterRegistration this[int aIndex]
				{
					get { return (DataFormatterRegistration) InnerList[aIndex]; }
				}

				public DataFormatterRegistration this[Type aDataType]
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
