/*
 * Rejects a database whose recorded schema version or product type does not fit this build by
 * throwing an exception. The checks run in order: an unset major version (-1) first, with a
 * message in the interface language, then any major or minor mismatch, then the product type's
 * last character.
 */
using System;
using ZenleRex.TaxEngine2022.Library;

namespace ZenleRex.TaxEngine
{
	public static class SchemaVersion
	{
		public static int MajorVersion = 14;
		public static int MinorVersion = 0;

		public static void VersionCheck(DbDriverInterface driver, ProductVersionType expectedType)
		{
			if (driver.MajorVersion == -1)
			{
				if (TaxApplication.taxFormLanguage == TaxFormLanguages.ENGLISH)
					throw new Exception("Document Schema version has not been set in this account database. \nPlease contact Tax Author support to get this resolved! ");
				else
					throw new Exception("Le numéro de version du schéma du document n’a pas été défini dans ce compte de base de données. \nVeuillez communiquer avec l’assistance de Tax Author afin de résoudre ce problème!");
			}

			// Both numbers must match exactly, so 14.1 is rejected just like 13.0.
			if (driver.MajorVersion != MajorVersion || driver.MinorVersion != MinorVersion)
			{
				string driverMajorMinorVersion = string.Format("{0}.{1} ({2})", driver.MajorVersion, driver.MinorVersion, driver.MajorVersion + 2009);

				string sessionMajorMinorVersion = string.Format("{0}.{1}", MajorVersion, MinorVersion);

				throw new Exception("Document Schema Version: " + driverMajorMinorVersion + " does not match supporte version" + "\nUpgrade Tax Author to the latest version or contact support for further assistance.");
			}

			string errMsg = "";
			try
			{
				string driverProductType = driver.ProductType;
				// Only the final character is compared, and an empty string makes Substring throw
				// into the catch below.
				string lastChar = driverProductType.Substring(driverProductType.Length - 1, 1);
				string expectedTypeStr = Convert.ToString((int)expectedType);
				if (!lastChar.Equals(expectedTypeStr))
				{
					// A last character of "9" passes for any expected type.
					if (!lastChar.Equals("9"))
					{
						if (lastChar.Equals(Convert.ToString(2)))
						{
							errMsg = "tax_returns_pro.flareGold please.";
						}
						else if ((int)expectedType == 0)
						{
							errMsg = "Your registration code is for tax_returns_expert or pro. Please contact customer service for an upgrade.";
						}
						else
						{
							errMsg = "Your registration code is for tax_returns_client or basic. Please contact customer service for an upgrade.";
						}
					}
				}
			}
			catch (Exception)
			{
				// errMsg is still empty here, because every statement that can throw in the try
				// runs before it is assigned.
				if (errMsg.Length == 0)
					errMsg = "Your registration code is for tax_returns_client, basic or expert. Please contact customer service for an upgrade.";
			}

			// An empty message means the type matched or ended in "9", so the method returns
			// normally.
			if (errMsg.Length != 0)
				throw new Exception(errMsg);
		}
	}
}
