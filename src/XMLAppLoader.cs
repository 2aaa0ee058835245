/*
 * Reads application settings from the XML document at "XML/App", which the constructor loads once
 * into appXml. Each getter reads beneath its "app" root element and returns the inner text as a
 * string or parses it into an enum with Parse.StringToEnum.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// XML app loader.
/// Load app xml settings
/// </summary>
public class XMLAppLoader
{
	private XmlDocument appXml;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="XMLAppLoader"/> class.
	/// </summary>
	public XMLAppLoader()
	{
		appXml = Helper.GetXml("XML/App");
	}	
	
	public string GetVersion(){
		return appXml["app"]["version"].InnerText;
	}
	
	public string GetFacebookURL(){
		return appXml["app"]["facebookURL"].InnerText;
	}
	
	public string GetLandingPageURL(){
		return appXml["app"]["landingPageURL"].InnerText;
	}
	
	public Config.General.environments GetEnvironment(){
		return Parse.StringToEnum<Config.General.environments>(appXml["app"]["environment"].InnerText);
	}
	
	public List<Config.General.releaseActions> GetReleaseActions(string version){
		List<Config.General.releaseActions> returnValue = new List<Config.General.releaseActions>();
		foreach(XmlNode releaseActions in appXml["app"]["releaseActions"]){
			// Every releaseActions child whose "version" attribute matches adds its actions in
			// document order, so several matching blocks add up together. If nothing matches, the
			// list comes back empty.
			if(releaseActions.Attributes["version"].InnerText == version){
				foreach(XmlNode action in releaseActions.ChildNodes){
					returnValue.Add(Parse.StringToEnum<Config.General.releaseActions>(action.InnerText));
				}
			}
		}
		return returnValue;
	}
}
