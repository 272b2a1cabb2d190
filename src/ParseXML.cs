using System.Xml;
using System.IO;

using UnityEngine;

using System;
using System.Globalization;

	public class ParseXML : MonoBehaviour 
	{
	    // READ FROM PUBLIC POLICY XML FILE
	    public TextAsset publicPolicyTextFile;
	    public TextAsset personalDecisionsTextFile;

	    /// <summary>
	    /// Lists are static so the GetRandom* methods can be called without an instance; they stay
	    /// null until Awake runs in the StartScreen scene.
	    /// </summary>
	    static XmlNodeList highImpactPolicyList;
	    static XmlNodeList lowImpactPolicyList;
	    static XmlNodeList randomImpactPolicyList;

	    static XmlNodeList goodImpactDecisionList;
	    static XmlNodeList badImpactDecisionList;
	    static XmlNodeList noImpactDecisionList;

	    /// <summary>
	    /// -1 means no policy of that kind has been picked yet; each call overwrites it with the
	    /// latest index.
	    /// </summary>
	    static int randomINT_HighImpactPolicySelected = -1;
	    static int randomINT_LowImpactPolicySelected = -1;
	    static int randomINT_RandomImpactPolicySelected = -1;
	    
	    // Use this for initialization
	    void Awake()
	    {
	    	// Parsing only happens when this component wakes in StartScreen, so the static lists
	    	// are filled once there and reused by later scenes.
	    	if (Application.loadedLevelName == "StartScreen")
			{
		        print("Parsed xml");
		        // Public policies are parsed before personal decisions; a null TextAsset on either
		        // field makes its .text access throw, and the second parse then never runs.
		        ParsePublicPolicies();
		        ParsePersonalDecisions();
			}
	    }    

	    /*************************** PUBLIC POLICIES *****************************/

	    void ParsePublicPolicies()
	    {
	        string xmldata = publicPolicyTextFile.text;
	        ParseHighImpactPolicies(xmldata);
	        ParseLowImpactPolicies(xmldata);
	        ParseRandomImpactPolicies(xmldata);
	    }

	    //FOR HIGH IMPACT POLICIES
	    void ParseHighImpactPolicies(string xmlData)
	    {
	        XmlDocument xmlDocument = new XmlDocument();
	        // A null resolver stops the parser from fetching external entities or DTDs, so only
	        // the bundled text is read.
	        xmlDocument.XmlResolver = null;
	    
	        // This loads the xml document using the text from it
	        xmlDocument.Load(new StringReader(xmlData));
	        
	        //HIGH IMPACT POLICY XML NODES ARE ALL CHILDREN OF THE PUBLIC POLICY LIST
	        string xmlPathPattern = "//publicPolicyList/highImpact";
	        // SelectNodes returns an empty list, not null, when no highImpact element matches; the
	        // random getter then has nothing to index.
	        highImpactPolicyList = xmlDocument.SelectNodes(xmlPathPattern);
	    }

	    //FOR LOW IMPACT POLICIES
	    void ParseLowImpactPolicies(string xmlData)
	    {
	        XmlDocument xmlDocument = new XmlDocument();
	        xmlDocument.XmlResolver = null;
	    
	        // This loads the xml document using the text from it
	        xmlDocument.Load(new StringReader(xmlData));
	        
	        //LOW IMPACT POLICY XML NODES ARE ALL CHILDREN OF THE PUBLIC POLICY LIST
	        string xmlPathPattern = "//publicPolicyList/lowImpact";
	        lowImpactPolicyList = xmlDocument.SelectNodes(xmlPathPattern);
	    }

	     //FOR RANDOM IMPACT POLICIES
	    void ParseRandomImpactPolicies(string xmlData)
	    {
	        XmlDocument xmlDocument = new XmlDocument();
	        xmlDocument.XmlResolver = null;
	    
	        // This loads the xml document using the text from it
	        xmlDocument.Load(new StringReader(xmlData));
	        
	        //RANDOM IMPACT POLICY XML NODES ARE ALL CHILDREN OF THE PUBLIC POLICY LIST
	        string xmlPathPattern = "//publicPolicyList/randomImpact";
	        randomImpactPolicyList = xmlDocument.SelectNodes(xmlPathPattern);
	    }


	    /// <summary>
	    /// Expects exactly four child elements in fixed order: description, pmImpact, publicImpact,
	    /// tellMeMore. Fewer children make NextSibling null and the next access throws.
	    /// </summary>
	    string GetPolicyData(XmlNode node)
	    {
	        //XmlNode node comes in here as a reference to a single public policy

	        //a node's first child is policy descrption
	        XmlNode childNode = node.FirstChild;

	        //a node's has a sibling of policy's ACROSS THE BOARD impact on pm2.5,
	        // XML NAMES THIS ELEMENT: pmImpact
	        XmlNode childSiblingNode01 = childNode.NextSibling;

	        //a node's has a sibling of policy's impact on the public,
	        // XML NAMES THIS ELEMENT: publicImpact
	        XmlNode childSiblingNode02 = childSiblingNode01.NextSibling;

	        //Long description of policy's impact, XML NAMES THIS ELEMENT: tellMeMore
	        XmlNode childSiblingNode03 = childSiblingNode02.NextSibling;

	        // Builds a one-line summary for logging; the values are read as raw inner XML, not
	        // parsed.
	        return "Policy Description = " + childNode.InnerXml + ", pmImpact = " + childSiblingNode01.InnerXml + ", publicImpact = " + childSiblingNode02.InnerXml + ", tellMeMore = " + childSiblingNode03.InnerXml;
	    }


	    /************************** PERSONAL DECISIONS ***************************/

	     void ParsePersonalDecisions()
	    {
	        string xmldata = personalDecisionsTextFile.text;

	        ParseGoodImpactDecisions(xmldata);
	        ParseBadImpactDecisions(xmldata);
	        ParseNoImpactDecisions(xmldata);
	    }

	    //FOR "GOOD" PERSONAL DECISIONS
	    void ParseGoodImpactDecisions(string xmlData)
	    {
	        XmlDocument xmlDocument = new XmlDocument();
	        xmlDocument.XmlResolver = null;
	    
	        // This loads the xml document using the text from it
	        xmlDocument.Load(new StringReader(xmlData));
	        
	        //"GOOD IMPACT" DECISION XML NODES ARE ALL CHILDREN OF THE PERSONAL DECISIONS LIST
	        string xmlPathPattern = "//personalDecisionsList/goodImpact";
	        goodImpactDecisionList = xmlDocument.SelectNodes(xmlPathPattern);
	    } 

	     //FOR "BAD" PERSONAL DECISIONS
	    void ParseBadImpactDecisions(string xmlData)
	    {
	        XmlDocument xmlDocument = new XmlDocument();
	        xmlDocument.XmlResolver = null;
	    
	        // This loads the xml document using the text from it
	        xmlDocument.Load(new StringReader(xmlData));
	        
	        //"BAD IMPACT" DECISION XML NODES ARE ALL CHILDREN OF THE PERSONAL DECISIONS LIST
	        string xmlPathPattern = "//personalDecisionsList/badImpact";
	        badImpactDecisionList = xmlDocument.SelectNodes(xmlPathPattern);
	    }

	     //FOR "NO NMPACT ON PM2.5 or PUBLIC ANGER" PERSONAL DECISIONS
	    void ParseNoImpactDecisions(string xmlData)
	    {
	        XmlDocument xmlDocument = new XmlDocument();
	        xmlDocument.XmlResolver = null;
	    
	        // This loads the xml document using the text from it
	        xmlDocument.Load(new StringReader(xmlData));
	        
	        //"NO IMPACT" DECISION XML NODES ARE ALL CHILDREN OF THE PERSONAL DECISIONS LIST
	        string xmlPathPattern = "//personalDecisionsList/noImpact";
	        noImpactDecisionList = xmlDocument.SelectNodes(xmlPathPattern);
	    }


	    /// <summary>
	    /// Expects three child elements in order: description, impact multiplier, long text.
	    /// </summary>
	    string GetPersonalDecisionData(XmlNode node)
	    {
	        //XmlNode node comes in here as a reference to a single personal decision

	        //a node's first child is decision descrption
	        XmlNode childNode = node.FirstChild;

	        //a node's has a sibling of decision's impact multiplier
	        XmlNode childSiblingNode01 = childNode.NextSibling;

	        //Long description of decision's impact
	        XmlNode childSiblingNode02 = childSiblingNode01.NextSibling;

	        return "Decision Description = " + childNode.InnerXml + ", impactMultiplier = " + childSiblingNode01.InnerXml + ", tellMeMore = " + childSiblingNode02.InnerXml;
	    }

	   
	    //method to call for a random HIGH POLICY data to be recieved
	    public static PublicPolicyHighImpact GetRandomHighImpactPolicy(ref PublicPolicyHighImpact gamedata )
	    {
	        // Range with int bounds excludes the maximum, so the index is 0..Count-1; an empty
	        // list gives 0 and the indexer returns null, so the FirstChild read throws.
	        randomINT_HighImpactPolicySelected =  UnityEngine.Random.Range(0, highImpactPolicyList.Count);

	        //get that particular node's child data
	        XmlNode childNode = highImpactPolicyList[randomINT_HighImpactPolicySelected].FirstChild;
	        // Children are read by position, not by name, so reordering elements in the data file
	        // silently swaps fields.
	        XmlNode childSiblingNode01 = childNode.NextSibling;
	        XmlNode childSiblingNode02 = childSiblingNode01.NextSibling;
	        XmlNode childSiblingNode03 = childSiblingNode02.NextSibling;

	        //feed POLICY LINE and pmImpact into GameData.cs
	        gamedata.policyDescription =  childNode.InnerXml;
	        // The data files write numbers with a dot, so they are read in the invariant culture
	        // whatever the device's own.
	        gamedata.impactOnPM = float.Parse(childSiblingNode01.InnerXml, CultureInfo.InvariantCulture);
	        gamedata.impactOnPublic = float.Parse(childSiblingNode02.InnerXml, CultureInfo.InvariantCulture);

	        // The passed-in object is filled in place through the ref and also returned, so the
	        // caller can use either.
	        gamedata.tellMoreText = childSiblingNode03.InnerXml;


	        return gamedata;
	    }

	    //method to call for a random LOW POLICY data to be recieved
	    public static PublicPolicLowImpact GetRandomLowImpactPolicy(ref PublicPolicLowImpact gamedata )
	    {
	        // Same positional layout and empty-list rule as the high-impact getter.
	        randomINT_LowImpactPolicySelected =  UnityEngine.Random.Range(0, lowImpactPolicyList.Count);

	        //get that particular node's child data
	        XmlNode childNode = lowImpactPolicyList[randomINT_LowImpactPolicySelected].FirstChild;
	        XmlNode childSiblingNode01 = childNode.NextSibling;
	        XmlNode childSiblingNode02 = childSiblingNode01.NextSibling;
	        XmlNode childSiblingNode03 = childSiblingNode02.NextSibling;

	        //feed POLICY LINE and pmImpact into GameData.cs
	        gamedata.policyDescription =  childNode.InnerXml;
	        gamedata.impactOnPM = float.Parse(childSiblingNode01.InnerXml, CultureInfo.InvariantCulture);
	        gamedata.impactOnPublic = float.Parse(childSiblingNode02.InnerXml, CultureInfo.InvariantCulture);

	        gamedata.tellMoreText = childSiblingNode03.InnerXml;


	        return gamedata;
	    }

	    //method to call for a random policy data to be recieved
	    public static PublicPolicyRandomImpact GetRandomImpactPolicy(ref PublicPolicyRandomImpact gamedata )
	    {
	        // Same positional layout and empty-list rule as the high-impact getter.
	        randomINT_RandomImpactPolicySelected =  UnityEngine.Random.Range(0, randomImpactPolicyList.Count);

	        //get that particular node's child data
	        XmlNode childNode = randomImpactPolicyList[randomINT_RandomImpactPolicySelected].FirstChild;
	        XmlNode childSiblingNode01 = childNode.NextSibling;
	        XmlNode childSiblingNode02 = childSiblingNode01.NextSibling;
	        XmlNode childSiblingNode03 = childSiblingNode02.NextSibling;

	        //feed POLICY LINE and pmImpact into GameData.cs
	        gamedata.policyDescription =  childNode.InnerXml;
	        gamedata.impactOnPM = float.Parse(childSiblingNode01.InnerXml, CultureInfo.InvariantCulture);
	        gamedata.impactOnPublic = float.Parse(childSiblingNode02.InnerXml, CultureInfo.InvariantCulture);

	        gamedata.tellMoreText = childSiblingNode03.InnerXml;


	        return gamedata;
	    }

	    //method to call for a random GOOD PERSONAL DECISION data to be recieved
	    public static PersonalDecisionPositiveImpact GetRandomGoodPersonalDecision(ref PersonalDecisionPositiveImpact gamedata)
	    {
	        // The chosen index is kept only locally; unlike policies, no static record of the last
	        // pick is stored.
	        int randomIndex =  UnityEngine.Random.Range(0, goodImpactDecisionList.Count);

	        //get that particular node's child data
	        XmlNode childNode = goodImpactDecisionList[randomIndex].FirstChild;
	        XmlNode childSiblingNode01 = childNode.NextSibling;
	        XmlNode childSiblingNode02 = childSiblingNode01.NextSibling;

	        //feed DECISION LINE 
	        gamedata.decisionDescription = childNode.InnerXml;
	        // A non-numeric multiplier throws a FormatException and leaves gamedata partly filled:
	        // the description is already set.
	        gamedata.impactMultiplierIndex = float.Parse(childSiblingNode01.InnerXml, CultureInfo.InvariantCulture);
	        gamedata.tellMoreText = childSiblingNode02.InnerXml;

	        return gamedata;
	    }


	    //method to call for a random BAD PERSONAL DECISION data to be recieved
	    public static PersonalDecisionNegativeImpact GetRandomBadPersonalDecision(ref PersonalDecisionNegativeImpact gamedata)
	    {
	        int randomIndex =  UnityEngine.Random.Range(0, badImpactDecisionList.Count);

	        //get that particular node's child data
	        XmlNode childNode = badImpactDecisionList[randomIndex].FirstChild;
	        XmlNode childSiblingNode01 = childNode.NextSibling;
	        XmlNode childSiblingNode02 = childSiblingNode01.NextSibling;

	        //feed DECISION LINE 
	        gamedata.decisionDescription = childNode.InnerXml;
	        gamedata.impactMultiplierIndex = float.Parse(childSiblingNode01.InnerXml, CultureInfo.InvariantCulture);
	        gamedata.tellMoreText = childSiblingNode02.InnerXml;

	        return gamedata;
	    }

	    //method to call for a random NO IMPACT PERSONAL DECISION data to be recieved
	    public static PersonalDecisionNoImpact GetRandomNoImpactPersonalDecision(ref PersonalDecisionNoImpact gamedata)
	    {
	        int randomIndex =  UnityEngine.Random.Range(0, noImpactDecisionList.Count);

	        //get that particular node's child data
	        XmlNode childNode = noImpactDecisionList[randomIndex].FirstChild;
	        XmlNode childSiblingNode01 = childNode.NextSibling;
	        XmlNode childSiblingNode02 = childSiblingNode01.NextSibling;

	        //feed DECISION LINE 
	        gamedata.decisionDescription = childNode.InnerXml;
	        gamedata.impactMultiplierIndex = float.Parse(childSiblingNode01.InnerXml, CultureInfo.InvariantCulture);
	        gamedata.tellMoreText = childSiblingNode02.InnerXml;

	        return gamedata;
	    }
	}
