/*
 * Builds a tab-separated line in which each argument is followed by ntabs-1 tabs, plus one more
 * when it is under eight characters, so FormatLine(2, "ab") returns ab and two tabs.
 */
namespace SybeTia.Core.MwPharm
{
	class TUtility
	{
		public static string FormatLine(int ntabs, params string[] args)
		{
			string ret = "";
			for (int i = 0; i < args.Length; i++)
			{
				string arg = args[i];
				ret += arg;
				for (int j = 1; j < ntabs; j++)
					ret += '\t';
				if (arg.Length < 8)
					ret += '\t';
			}
			return ret;
		}
	}
}
