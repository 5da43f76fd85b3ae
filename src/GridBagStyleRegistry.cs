/*
 * Remembers one style type and builds a fresh instance of it each time Default is read.
 */
using System;

namespace quavono
{
	public sealed class GridBagStyleRegistry
	{
		private static Type _Default;
		
		private GridBagStyleRegistry(){ }

		public static void RegisterDefault(Type aType) { _Default = aType;	}
		public static GridBagStyle Default { get{ return (GridBagStyle) Activator.CreateInstance(_Default); } }
	}
}
