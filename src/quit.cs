/*
 * Keeps an object alive across scene loads that ends the process when the application quits. It
 * can also open a link read from a local XML file.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Xml;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class quit : MonoBehaviour
{
	public quit() {}


	public virtual void Awake()
	{
		DontDestroyOnLoad(base.transform.gameObject);
	}

	public virtual void OnApplicationQuit()
	{
		// Kills the current process directly instead of letting the engine finish its shutdown.
		Process.GetCurrentProcess().Kill();
	}
		
	public virtual void LoadLinkFromXml()
	{
		string path = "BFsurveyLink.xml";
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		string innerText = null;
		if (File.Exists(path)) {
			xmlDocument.Load(path);
			// Walks the document's top-level nodes; innerText ends up holding the last node's
			// text, normally the root element's.
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(xmlDocument);
			while (enumerator.MoveNext()) {
				object current = enumerator.Current;
				if (!(current is XmlNode)) {
					current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(XmlNode));
				}
				XmlNode xmlNode = (XmlNode)current;
				innerText = xmlNode.InnerText;
				UnityRuntimeServices.Update(enumerator, xmlNode);
			}
		}
		// With no file there is no link, and nothing is opened.
		if (innerText != null) Application.OpenURL(innerText);
	}
		
	public virtual void Main()
	{
	}
}
