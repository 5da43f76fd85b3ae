using System;

namespace quavono
{
	/// <summary>
	/// Matches a single property value of an object.
	/// </summary>
	public abstract class PropertyValueMatchStick : MatchStick
	{
		#region Properties
		/// <summary>
		/// The value type this stick compares, which entries and filters use.
		/// </summary>
		public abstract Type PropertyValueType{get;}
		#endregion 
	}
}
