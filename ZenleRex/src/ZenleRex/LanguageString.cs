namespace ZenleRex
{
	/// <summary>
	/// The two captions of a menu command, kept in its Tag; UpdateLanguage puts one or the other
	/// in the command's Text.
	/// </summary>
	public class LanguageString
	{
		public string m_strEnglish;
		public string m_strFrench;

		public LanguageString(string english, string french)
		{
			m_strEnglish	= english;
			m_strFrench		= french;
		}
	}
}
