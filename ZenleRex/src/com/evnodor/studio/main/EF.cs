using System.Collections;
using System.Collections.Generic;
using A;

namespace com.evnodor.studio.main
{
	/// <summary>
	/// The tax forms (returns) added to each client file on EE: LB adds one (once), MB adds the
	/// ones picked in the return list GF (Selected); QD lists a client's (Forms). Written from its
	/// callers.
	/// </summary>
	public static class EF
	{
		private static readonly Hashtable added = new Hashtable();

		internal static readonly List<ZM> Selected = new List<ZM>();

		public static void LB(CN client, ZM form)
		{
			List<ZM> forms = Forms(client);
			if (!forms.Contains(form))
			{
				forms.Add(form);
			}
			added[client] = forms;
		}

		public static void MB(CN client)
		{
			foreach (ZM form in Selected.ToArray())
			{
				LB(client, form);
			}
		}

		internal static List<ZM> Forms(CN client)
		{
			List<ZM> forms = added[client] as List<ZM>;
			return forms == null ? new List<ZM>() : forms;
		}
	}
}
