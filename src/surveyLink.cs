/*
 * Stores a fixed link as the root text of BFsurveyLink.xml and later opens the link read back from
 * it, or the built-in one if the file is absent. Update arms on the first click after one second
 * of level time, sets static sound flags, and quits two seconds later.
 */
using UnityEngine;
using System;

[System.Serializable]
public class surveyLink : MonoBehaviour {

private int clickOnce;
private float clickedTime;

public void WriteLinkToXml () {
 string strFilePath = "BFsurveyLink.xml";
 System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
 doc.XmlResolver = null;
 System.Xml.XmlElement root;
  if (System.IO.File.Exists (strFilePath)) {
   doc.Load (strFilePath);
   root = doc.DocumentElement;
  } else {
   root = doc.CreateElement("link");
   doc.AppendChild (root);
  }
 root.RemoveAll();
 string name = "http://www.dalrivel.com";
 root.InnerText = name;
 doc.Save(strFilePath);
}

public void LoadLinkFromXml () {
 string strFilePath = "BFsurveyLink.xml";
 System.Xml.XmlDocument domDocument = new System.Xml.XmlDocument();
 domDocument.XmlResolver = null;
 string name = "http://www.dalrivel.com";
 if (System.IO.File.Exists (strFilePath)) {
  domDocument.Load (strFilePath);
  // Each top-level node overwrites name, so the last one's text is the one opened.
  foreach (System.Xml.XmlNode node in domDocument) {
   name = node.InnerText;
  }
 }
 Application.OpenURL(name);
}

public void Update () {
if (Time.timeSinceLevelLoad > 1) {
 if (Input.GetMouseButtonDown(0)) {
  if (clickOnce == 0) {
   clickOnce = 1;
   music_sounds.soundFade = 2;
   mus_surv.soundClick = 1;
  }
 }
}
if (clickOnce > 0) { 	clickedTime += Time.deltaTime;
						if (clickedTime > 2) Application.Quit();
}
}
}
