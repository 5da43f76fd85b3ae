/*
 * Remembers one MenuStyle subclass type and creates a new instance of it on every read of Default.
 */
using System;

namespace quavono
{
	public sealed class MenuStyleRegistry
	{
		private MenuStyleRegistry() {}

		private static Type _Default;
		public static void RegisterDefault(Type aType)
		{
			_Default = aType;
		}

		public static MenuStyle Default
		{
			get { return (MenuStyle) Activator.CreateInstance(_Default); }
		}
	}
}
