// Stand-in for the Boo runtime (Boo.Lang, not served here): the one conversion the decompiled scripts call.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The value itself when it already is of that type, else converted to it.</summary>
		public static object Coerce(object value, Type toType)
		{
			return toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
		}
	}
}
