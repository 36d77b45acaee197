// Stand-in for the UnityScript runtime: the enumeration helpers that the decompiled scripts call.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj)
		{
			return obj as IEnumerator ?? ((IEnumerable)obj).GetEnumerator();
		}

		/// <summary>Writes a changed loop value back into a value-type collection; a Transform's children need nothing.</summary>
		public static void Update(IEnumerator enumerator, object newValue)
		{
		}
	}
}
