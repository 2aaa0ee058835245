using System.Collections.Generic;
using System.Xml;
using UnityEngine;

// The AnimationLoader import data for animations from xml
public class XMLAnimationLoader
{
	// instance of AnimationManager
    private AnimationManager animationManager;

    // default values for columns/rows and the fps per animation
    private int defaultFps;
    /// <summary>
    /// Defaults must appear in the XML before the animations node, since animations copy them when
    /// read; later defaults have no effect on earlier entries.
    /// </summary>
    private int defaultColumns;
    private int defaultRows;

	// collects data about frames 
    private Dictionary<string, Dictionary<string, int>> tempAnimationFrameData = new Dictionary<string, Dictionary<string, int>>();
    /// <summary>
    /// The temp dictionaries are reused across loads, so a second LoadAnimationFromXML call on the
    /// same loader throws on repeated names.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> tempAnimationFileData = new Dictionary<string, Dictionary<string, string>>();
	// collects data about appropriate collider settings
    private Dictionary<string, Dictionary<string, int>> tempColliderData = new Dictionary<string, Dictionary<string,int>>();
	// collects data about animation loop behaviour
	private Dictionary<string, bool> tempLoopData = new Dictionary<string, bool>();
	// collects data about texture flipper behaviour
	private Dictionary<string, bool> tempFlipData = new Dictionary<string, bool>();

	// collects data about editable columns rows values per file/atlas
	private Dictionary<string, Dictionary<string, int>> tempAtlasData = new Dictionary<string, Dictionary<string, int>>();

    public XMLAnimationLoader()
    {
        // Takes the AnimationManager singleton once at construction.
        this.animationManager = Singleton<AnimationManager>.Instance;
    }

	/**
	 * Loads data for an animation xml 
	 * @param animationIdentifier The file name (without xml extension)
	 */
    public void LoadAnimationFromXML( string animationIdentifier )
    {
		// Resource path is built without extension from the identifier.
		string path = "XML/Animations/"+animationIdentifier;
		XmlDocument animationXml = Helper.GetXml (path);
		
        // A missing file is skipped silently and nothing is passed to the manager.
        if(animationXml != null)
        {
			// Takes the document element as the root, skipping any leading declaration or comment.
			XmlNode animationBase = animationXml.DocumentElement;
			
            // Nodes are handled in document order, so atlases must precede animations for the
            // atlas overrides to apply.
            foreach(XmlNode node in animationBase.ChildNodes)
            {
                if(node.Name == "defaultFps")
                {
                    defaultFps = Parse.StringToInt(node.InnerText);
                } else if(node.Name == "defaultColumns")
                {
                    defaultColumns = Parse.StringToInt(node.InnerText);
                } else if(node.Name == "defaultRows")
                {
                    defaultRows = Parse.StringToInt(node.InnerText);
                } else if(node.Name == "collider")
                {
                    SetCollider(node, animationIdentifier);
                } else if(node.Name == "atlases")
                {
                    SetAtlases(node);
                } else if(node.Name == "animations")
                {
                    SetAnimations(node, animationIdentifier);
                }
            }
            // Data is registered under the root element's name, not under the file identifier.
            animationManager.SetAnimationFrameData(animationBase.Name, tempAnimationFrameData);
            animationManager.SetColliderData(animationBase.Name, tempColliderData);
            animationManager.SetAnimationFileData(animationBase.Name, tempAnimationFileData);
            animationManager.SetAnimationLoopData(animationBase.Name, tempLoopData);
            animationManager.SetAnimationFlipData(animationBase.Name, tempFlipData);
        }
    }

    // Iterates through every atlas item to retrieve values for columns/rows
    private void SetAtlases(XmlNode atlases)
    {
        foreach(XmlNode node in atlases.ChildNodes)
        {
            if(node.NodeType != XmlNodeType.Element) continue;
            Dictionary<string, int> tempArr = new Dictionary<string, int>();
            // Columns and rows are optional per atlas; a missing one falls back to the default.
            if(node.SelectSingleNode("columns") != null)
            {
                tempArr.Add("columns", Parse.StringToInt(node.SelectSingleNode("columns").InnerText));
            }
            if(node.SelectSingleNode("rows") != null)
            {
                tempArr.Add("rows", Parse.StringToInt(node.SelectSingleNode("rows").InnerText));
            }
            // Throws if an atlas lacks the name attribute or if the name repeats.
            tempAtlasData.Add(node.Attributes["name"].Value, tempArr);
        }
    }



	/**
	 * iterates throough every collider preset
	 * 
	 * @param collider Xml collider data owned by the animation (xml)  
	 * @param animationIdentifier name of the file being searched for collider presets
	 */	
    private void SetCollider(XmlNode collider, string animationIdentifier)
    {
        foreach(XmlNode node in collider.ChildNodes)
        {
            if(node.NodeType != XmlNodeType.Element) continue;
            SetColliderData(node, animationIdentifier);
        }
    }

	/**
	 * collects every value of a collider preset
	 * 
	 * @param colliderPreset The concrete collider for the concrete graphic instance, for example a ClassroomDoor
	 * @param animationIdentifier name of the animation file
	*/ 
    private void SetColliderData(XmlNode colliderPreset, string animationIdentifier)
    {
        // centerX, centerY, sizeX and sizeY are all required; a missing one makes SelectSingleNode
        // return null and the read throws.
        string name = colliderPreset.Attributes["name"].Value;
        Dictionary<string, int> colliderArr = new Dictionary<string, int>();
        colliderArr.Add("centerX", Parse.StringToInt(colliderPreset.SelectSingleNode("centerX").InnerText));
        colliderArr.Add("centerY", Parse.StringToInt(colliderPreset.SelectSingleNode("centerY").InnerText));
        colliderArr.Add("sizeX", Parse.StringToInt(colliderPreset.SelectSingleNode("sizeX").InnerText));
        colliderArr.Add("sizeY", Parse.StringToInt(colliderPreset.SelectSingleNode("sizeY").InnerText));

        // Preset names must be unique within the loaded data or Add throws.
        tempColliderData.Add(name, colliderArr);
    }

	/**
	 * iterates throough every animation preset
	 * 
	 * @param node Xml node data
	 * @param animationIdentifier name of the concrete xml file
	 */
    private void SetAnimations(XmlNode node, string animationIdentifier)
    {
        foreach(XmlNode animation in node.ChildNodes)
        {
            // Comments are skipped here; other non-element nodes would still reach
            // SetAnimationData and fail on missing attributes.
            if(animation.NodeType != XmlNodeType.Comment)
            {
                SetAnimationData(animation, animationIdentifier);
            }
        }
    }

	/**
	 * Collects values for a concrete animation preset (e.g. WaterSprayerTimerActivate)
	 * 
	 * @param animation Xml preset collects values for one animation
	 * @param animationIdentifier name of the concrete xml file
	 */
    private void SetAnimationData(XmlNode animation, string animationIdentifier)
    {
    	// set name
        string name = animation.Attributes["name"].Value;

		// set basic frame values
        Dictionary<string, int> animationArr = new Dictionary<string, int>();
        // frameStart and frameEnd are required; fps is optional.
        animationArr.Add("frameStart", Parse.StringToInt(animation.SelectSingleNode("frameStart").InnerText));
        animationArr.Add("frameEnd", Parse.StringToInt(animation.SelectSingleNode("frameEnd").InnerText));   
		
		// set fps, either default or custom
        if(animation.SelectSingleNode("fps") != null)
        {
            animationArr.Add("fps", Parse.StringToInt(animation.SelectSingleNode("fps").InnerText));
        } else {
            // Uses whatever defaultFps holds at this point, which is 0 if not read yet.
            animationArr.Add("fps", defaultFps);
        }

        // set default columns and rows (can be overwritten if appropriate file atlas data is set)
        animationArr.Add("columns", defaultColumns);
        animationArr.Add("rows", defaultRows);
        // A file with an atlas entry overrides only the values it defines, e.g. atlas columns 8
        // with defaults 4x4 gives 8 columns, 4 rows.
        if(tempAtlasData.ContainsKey(animation.SelectSingleNode("file").InnerText)){
            if(tempAtlasData[animation.SelectSingleNode("file").InnerText].ContainsKey("columns"))
            {
               animationArr["columns"] = tempAtlasData[animation.SelectSingleNode("file").InnerText]["columns"]; 
            }
            if(tempAtlasData[animation.SelectSingleNode("file").InnerText].ContainsKey("rows"))
            {
                animationArr["rows"] = tempAtlasData[animation.SelectSingleNode("file").InnerText]["rows"];
            }
        }

		// set file and collider preset data
        Dictionary<string, string> fileArr = new Dictionary<string, string>();
        fileArr.Add("file", animation.SelectSingleNode("file").InnerText);
        // file and colliderPreset are both required nodes.
        fileArr.Add("colliderPreset", animation.SelectSingleNode("colliderPreset").InnerText);

		// set loop data behaviour
		bool loopBool = true;
		// Looping is on unless the text is exactly "false"; any other value keeps it on.
		if(animation.SelectSingleNode("loop") != null && animation.SelectSingleNode("loop").InnerText == "false") 
		{
			loopBool = false;
		}
		
		// set flip data behaviour
		bool flipBool = false;
		// Flipping is off unless the text is exactly "true"; the comparison is case-sensitive.
		if(animation.SelectSingleNode("flip") != null && animation.SelectSingleNode("flip").InnerText == "true") 
		{
			flipBool = true;
		}
		
		// add all data dictionaries to appropriate data collectors
        tempAnimationFrameData.Add(name, animationArr);
        // All four maps are filled under the same name, so a duplicate name throws at the first
        // Add, before any of the four maps changes.
        tempAnimationFileData.Add(name, fileArr);
        tempLoopData.Add(name, loopBool);
        tempFlipData.Add(name, flipBool);
    }
}
