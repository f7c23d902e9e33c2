/*
 * Loads an XML settings file named after the application, reads and updates the values of the add
 * entries under /configuration/appSettings by key, and saves the document back to the same file.
 * InitConfigXml must run before the other methods, since it creates the document they use.
 */
using System;
using System.Xml;

namespace K40Geiger
{
	public class ConfigReaderWriter
	{
		private XmlDocument xmlDoc;
		private string      _appName = "K40BQ";
		private string      _appConfigFile = "";

		public ConfigReaderWriter()
		{
		}

		public ConfigReaderWriter(string appName)
		{
			_appName = appName;
			// The default constructor skips this, leaving the file name empty until setAppName is
			// called.
			_appConfigFile = _appName + ".exe.config";
		}

		public void setAppName(string appName)
		{
			_appName = appName;
			_appConfigFile = _appName + ".exe.config";
		}

		public bool InitConfigXml()
		{
			// Each call replaces the document, discarding any unsaved SetConfig changes.
			xmlDoc = new XmlDocument();
			try
			{
				xmlDoc.Load(_appConfigFile);
			}
			catch(Exception exp)
			{
				exp.ToString();
				return false;
			}
			return true;
		}

		public void SetConfig(string cfgKey, string cfgValue)
		{
			// Changes every add entry whose key matches; an absent key is not added.
			foreach(XmlNode node in xmlDoc.SelectSingleNode("/configuration/appSettings"))
			{
				if(node.Name.Equals("add"))
				{
					if(node.Attributes.GetNamedItem("key").Value.Equals(cfgKey))
					{
						node.Attributes.GetNamedItem("value").Value = cfgValue;
					}
				}
			}
		}

		public string GetConfig(string cfgKey)
		{
			string value = "";
			// The empty document left by a failed load has no appSettings, and so no keys.
			if(xmlDoc.SelectSingleNode("/configuration/appSettings") == null)
			{
				return value;
			}
			foreach(XmlNode node in xmlDoc.SelectSingleNode("/configuration/appSettings"))
			{
				if(node.Name.Equals("add"))
				{
					if(node.Attributes.GetNamedItem("key").Value.Equals(cfgKey))
					{
						// No break, so with duplicate keys the last match wins; a missing key
						// returns "".
						value = node.Attributes.GetNamedItem("value").Value;
					}
				}
			}
			return value;
		}

		public bool SaveConfigXml()
		{
			try
			{
				xmlDoc.Save(_appConfigFile);
			}
			catch(Exception exp)
			{
				exp.ToString();
				return false;
			}
			return true;
		}
	}
}
