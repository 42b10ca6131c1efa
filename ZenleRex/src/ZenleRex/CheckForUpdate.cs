/*
 * Fetches an XML update descriptor over HTTP and copies the four text values under its /update
 * element into string fields that are exposed as read/write properties. LoadConfig chooses the
 * Chinese address when the form language is PlainChinese, and otherwise uses UpdateAddress, which
 * prefers a stored setting over the built-in address. Any failure, whether network, parsing or a
 * missing element, makes LoadConfig return false. Fields assigned before the failure keep their
 * new values, so callers should read the properties only after a true result.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Net;
using ZenleRex.Graphics;

namespace ZenleRex
{
	public class CheckForUpdate
	{

		string currentVersion;	// the running version number
		string releaseDate;		// the date the update was released
		string installUrl;		// the url to the MSI installer file		
		string description;     // the release description
		static string configFile = "http://www.updates.example/zenlerex/updates/zenlerex.config.xml"; // location of config file

        static string configFileChinese = "http://www.updates.example/zenlerex/updates/zenlerex.chn.config.xml"; // location of config file
        public CheckForUpdate()
        {}

        /// <summary>
        /// The config file's address: the setting UpdateConfigFile when it names one.
        /// </summary>
        static string UpdateAddress
        {
            get
            {
                string address = global::ZenleRex.TaxEngine.ApplicationStorage.GetProperty("UpdateConfigFile");
                // An empty setting falls back to the built-in English config address.
                return address.Length != 0 ? address : configFile;
            }
        }

        public string CurrentVersion
        {
            get { return currentVersion; }
            set { currentVersion = value; }
        }


        public string ReleaseDate
        {
            get { return releaseDate; }
            set { releaseDate = value; }
        }


        public string InstallUrl
        {
            get { return installUrl; }
            set { installUrl = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }


        public bool LoadConfig()
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading the document fetches no external resources such as
				// DTDs or entities.
				doc.XmlResolver = null;

                HttpWebResponse response;

                HttpWebRequest request;
                // The Chinese address is fixed and ignores the UpdateConfigFile setting.
                if (ZenleRex.taxFormLanguage == TaxFormLanguage.PlainChinese)
                    request = (HttpWebRequest)WebRequest.Create(configFileChinese);
                else
				    request = (HttpWebRequest)WebRequest.Create(UpdateAddress);

				request.Headers.Add("Accept-Language: en-us,en;q=0.5");
				request.KeepAlive = false;
				request.AllowAutoRedirect = true;
				request.Credentials = null;

				response = (HttpWebResponse)request.GetResponse();

                Stream s = null;
				s = response.GetResponseStream();
				doc.Load(s);

				// SelectSingleNode returns null for a missing element, and reading InnerText then
				// throws, which the catch below turns into a false result.
				XmlNode node  = doc.SelectSingleNode("/update/currentVersion");
				currentVersion = node.InnerText;

				XmlNode node1  = doc.SelectSingleNode("/update/releaseDate");
				releaseDate = node1.InnerText;

				XmlNode node2  = doc.SelectSingleNode("/update/installUrl");
				installUrl = node2.InnerText;

				XmlNode node3  = doc.SelectSingleNode("/update/description");
				description = node3.InnerText;
			}
			catch(Exception )
			{
				// Every exception type ends here, including web, XML and null-reference errors.
				return false;
			}

			return true;
		}
	}
}
